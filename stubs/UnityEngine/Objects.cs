// A plain stand-in of the Unity engine, which does not run here: the objects, components and
// services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
            Engine.Show(name + (value ? ": shown" : ": hidden"));
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.Add(b);
            }
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        internal string name => gameObject.name;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);
    }

    public class Animator : Component
    {
        public void Play(string stateName) => Engine.Show(name + " plays " + stateName);
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play() => Engine.Show(name + " sounds" + (clip == null ? "" : " " + clip.name));
    }

    public class ParticleSystem : Component
    {
        public void Play() => Engine.Show(name + " emits particles");
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// From min to max-1, as the engine's int overload.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Input
    {
        public static bool anyKeyDown { get; internal set; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s a frame here, unlike Unity, where it is the measured time of the last
        /// frame; Orden turns "esperar S" into S / 0.02 frames with it.
        /// </summary>
        public static float deltaTime => (float)Engine.FrameLength;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Show("opens " + url);

        public static void Quit() => Engine.Quitting = true;
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => string.Join(",", r, g, b, a);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class RectTransform
    {
        public Vector3 localPosition;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";

        public string text
        {
            get => shown;
            set => Engine.Set(ref shown, value ?? "", name + ": " + value);
        }

        public RectTransform rectTransform { get; } = new RectTransform();
    }

    public class Slider : Component
    {
        float shown;

        /// <summary>
        /// Kept at or above the engine's default minimum, 0.
        /// </summary>
        public float value
        {
            get => shown;
            set
            {
                // Only the lower bound is kept here; Unity also clamps to maxValue, which is 1 by
                // default, so values such as 100 would need that maximum raised there.
                float kept = Math.Max(0, value);
                Engine.Set(ref shown, kept, name + ": " + kept.ToString(CultureInfo.InvariantCulture));
            }
        }
    }

    public class Toggle : Component
    {
        bool ticked;

        public bool isOn
        {
            get => ticked;
            // Unlike Unity, setting isOn raises no onValueChanged event here; Escenas calls the
            // picker's Pulsado itself after flipping it.
            set => Engine.Set(ref ticked, value, name + (value ? ": on" : ": off"));
        }
    }

    public class Image : Component
    {
        Color32 shown = new Color32(255, 255, 255, 255);

        public Color32 color
        {
            get => shown;
            set => Engine.Set(ref shown, value, name + ": colour " + value);
        }
    }

    public class Button : Component
    {
        bool enabled = true;

        public bool interactable
        {
            get => enabled;
            set => Engine.Set(ref enabled, value, name + (value ? ": enabled" : ": disabled"));
        }
    }
}

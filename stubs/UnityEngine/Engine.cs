// A plain stand-in of the Unity engine, which does not run here: its frame loop, its scene loading
// and its screen, where each visible or audible change is printed as one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The entry for the host: it builds scenes through Builder and runs the frames.
    /// </summary>
    public static class Engine
    {
        internal const double FrameLength = 0.02;
        public static Action<string> Builder;
        public static string Scene { get; private set; }
        public static bool Quitting { get; internal set; }
        internal static string pending;
        static double time;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();

        /// <summary>
        /// Drops the scene's objects and pending invokes, then has the host build the named scene.
        /// </summary>
        public static void Load(string scene)
        {
            pending = null;
            behaviours.Clear();
            started.Clear();
            invokes.Clear();
            Scene = scene;
            Show("== " + scene + " ==");
            Builder(scene);
        }

        /// <summary>
        /// One frame: Start once and Update of each behaviour active as it began, then the invokes
        /// whose time has come, then a scene load asked for during the frame.
        /// </summary>
        public static void Frame(bool keyDown = false)
        {
            time += FrameLength;
            Input.anyKeyDown = keyDown;
            var active = behaviours.Where(b => b.gameObject.activeSelf).ToList();
            foreach (var b in active)
            {
                if (started.Add(b))
                {
                    Call(b, "Start");
                }
            }
            foreach (var b in active)
            {
                Call(b, "Update");
            }
            Input.anyKeyDown = false;
            var due = invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var i in due)
            {
                Call(i.target, i.method);
            }
            if (pending != null)
            {
                Load(pending);
            }
        }

        /// <summary>
        /// Calls a method of the behaviour by name, private ones too; an exception is printed, as
        /// the engine logs it, and play goes on.
        /// </summary>
        public static void Call(MonoBehaviour target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Show(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Add(MonoBehaviour b) => behaviours.Add(b);

        internal static void Schedule(MonoBehaviour target, string method, float seconds) =>
            invokes.Add((time + seconds, target, method));

        internal static void Show(string line) => Console.WriteLine(line);

        /// <summary>
        /// Stores a shown value and prints the line only when the value changes.
        /// </summary>
        internal static void Set<T>(ref T field, T value, string line)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                Show(line);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame, as in the engine.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host that the engine's editor and player would be: builds each scene with its scripts,
/// wires their public fields as the Inspector does, and turns typed lines into clicks and key
/// presses, one frame after each.
/// </summary>
public static class Escenas
{
    static readonly Dictionary<string, Type[]> Guiones = new Dictionary<string, Type[]> {
        ["Inicio"] = new[] { typeof(Inicio), typeof(Anichico) },
        ["Colegio"] = new[] { typeof(Multiplica1), typeof(SelecTablas), typeof(CambioEscena) },
        ["Repasar"] = new[] { typeof(Repasar), typeof(Botones2), typeof(Repasar2) },
        ["Juegos"] = new[] { typeof(Juegos), typeof(Anichico), typeof(CambioEscena) },
        ["Creditos"] = new[] { typeof(Creditos) },
        ["Compite"] = new[] { typeof(Multiplica), typeof(SelecTablas), typeof(CambioEscena) },
        ["Contrareloj"] = new[] { typeof(Contrareloj), typeof(SelecTablas), typeof(CambioEscena) },
        ["Verdad"] = new[] { typeof(SelecTablasVerdad), typeof(CambioEscena) },
    };
    // Fields that name the same objects as other scripts' fields.
    static readonly Dictionary<string, string> Alias = new Dictionary<string, string> {
        ["tablas2"] = "Tablax", ["Botonera"] = "teclado",
    };
    // Components that the scripts fetch from these objects, by the name before any index.
    static readonly Dictionary<string, Type[]> Piezas = new Dictionary<string, Type[]> {
        ["Efecto1"] = new[] { typeof(ParticleSystem), typeof(AudioSource) },
        ["Efecto2"] = new[] { typeof(ParticleSystem) },
        ["Habla"] = new[] { typeof(AudioSource) },
        ["Empezar"] = new[] { typeof(Button) },
        ["Tablax"] = new[] { typeof(Toggle) },
        ["Imagen"] = new[] { typeof(Image) },
    };
    // The buttons that the scene wires to these methods; a hidden or disabled one takes no click.
    static readonly Dictionary<string, string> Pulsadores = new Dictionary<string, string> {
        ["Empezamos"] = "Empezar", ["verdadero"] = "Verdadero", ["falso"] = "Falso",
    };
    const BindingFlags Publicos = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
    static readonly Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();
    static readonly List<MonoBehaviour> guiones = new List<MonoBehaviour>();

    public static void Main()
    {
        Cargar("Inicio");
        string linea;
        while (!Engine.Quitting && (linea = Console.ReadLine()) != null)
        {
            try
            {
                Orden(linea);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Cargar(string escena)
    {
        Engine.Builder = Construir;
        Engine.Load(escena);
    }

    /// <summary>
    /// The scene's object of that name, made on first use with the components it holds.
    /// </summary>
    public static GameObject Objeto(string nombre)
    {
        if (objetos.TryGetValue(nombre, out var o))
        {
            return o;
        }
        objetos[nombre] = o = new GameObject(nombre);
        foreach (var tipo in Piezas.GetValueOrDefault(nombre.Split('[')[0], Type.EmptyTypes))
        {
            o.AddComponent(tipo);
        }
        // Shown by the scripts themselves once there is something to show.
        if (nombre == "Piensa" || nombre == "Verdadero" || nombre == "Falso")
        {
            o.SetActive(false);
        }
        // Enabled by the table pickers once a table is ticked.
        if (nombre == "Empezar")
        {
            o.GetComponent<Button>().interactable = false;
        }
        return o;
    }

    static void Construir(string escena)
    {
        objetos.Clear();
        guiones.Clear();
        foreach (var tipo in Guiones[escena])
        {
            if (tipo == typeof(SelecTablas) || tipo == typeof(SelecTablasVerdad))
            {
                for (int i = 0; i < 10; i++)
                {
                    var tableta = Objeto("Tablax[" + i + "]");
                    var selector = tableta.AddComponent(tipo);
                    tipo.GetField("Tableta").SetValue(selector, tableta);
                    tipo.GetField("Imagen").SetValue(selector, Objeto("Imagen[" + i + "]"));
                    guiones.Add((MonoBehaviour)selector);
                }
            }
            else
            {
                guiones.Add((MonoBehaviour)Objeto(tipo == typeof(Repasar2) ? "Piensa" : tipo.Name).AddComponent(tipo));
            }
        }
        foreach (var guion in guiones)
        {
            Cablear(guion);
        }
        if (escena == "Contrareloj")
        {
            Objeto("schico").GetComponent<Slider>().value = 20;
        }
        var ordenes = guiones.SelectMany(g => g.GetType().GetMethods(Publicos)).Select(m => m.Name).Distinct();
        Console.WriteLine("Órdenes: " + string.Join(" ", ordenes) + (objetos.ContainsKey("Tablax[0]") ? " | tabla N," : " |") + " tecla, esperar S");
    }

    /// <summary>
    /// Gives each public field still empty the scene's object named after it, as the Inspector.
    /// </summary>
    static void Cablear(MonoBehaviour guion)
    {
        foreach (var campo in guion.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (campo.GetValue(guion) != null || campo.FieldType.IsValueType)
            {
                continue;
            }
            string nombre = Alias.GetValueOrDefault(campo.Name, campo.Name);
            var tipo = campo.FieldType.IsArray ? campo.FieldType.GetElementType() : campo.FieldType;
            if (campo.FieldType.IsArray)
            {
                var lista = Array.CreateInstance(tipo, 10);
                for (int i = 0; i < 10; i++)
                {
                    lista.SetValue(Pieza(tipo, nombre + "[" + i + "]"), i);
                }
                campo.SetValue(guion, lista);
            }
            else
            {
                campo.SetValue(guion, Pieza(tipo, nombre));
            }
        }
    }

    static object Pieza(Type tipo, string nombre)
    {
        if (tipo == typeof(AudioClip))
        {
            return new AudioClip { name = nombre };
        }
        var o = Objeto(nombre);
        return tipo == typeof(GameObject) ? o : o.GetComponent(tipo) ?? o.AddComponent(tipo);
    }

    /// <summary>
    /// One typed line: a public method's name clicks its button, "tabla N" clicks table N's
    /// toggle, "tecla" presses a key and "esperar S" lets S seconds go by.
    /// </summary>
    public static void Orden(string linea)
    {
        var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0)
        {
            return;
        }
        string orden = partes[0];
        if (orden == "tecla")
        {
            Engine.Frame(true);
            return;
        }
        if (orden == "esperar")
        {
            for (int n = (int)Math.Round(double.Parse(partes[1], CultureInfo.InvariantCulture) / Time.deltaTime); n > 0; n--)
            {
                Engine.Frame();
            }
            return;
        }
        if (orden == "tabla" && objetos.TryGetValue("Tablax[" + int.Parse(partes[1]) % 10 + "]", out var tabla))
        {
            tabla.GetComponent<Toggle>().isOn = !tabla.GetComponent<Toggle>().isOn;
            Engine.Call((MonoBehaviour)tabla.GetComponent(typeof(MonoBehaviour)), "Pulsado");
        }
        else
        {
            var guion = guiones.FirstOrDefault(g => g.GetType().GetMethod(orden, Publicos) != null);
            string boton = Pulsadores.GetValueOrDefault(orden, orden.StartsWith("boton") ? "teclado" : "");
            if (guion == null)
            {
                Console.WriteLine("No hay tal orden: " + linea);
                return;
            }
            if (objetos.TryGetValue(boton, out var b) && !(b.activeSelf && b.GetComponent<Button>()?.interactable != false))
            {
                Console.WriteLine(boton + " no se puede pulsar");
                return;
            }
            Engine.Call(guion, orden);
        }
        Engine.Frame();
    }
}

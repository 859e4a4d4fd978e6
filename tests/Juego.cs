/*
 * Drives the game with no engine: each test loads a scene through Escenas and types the command
 * lines a player would. It then checks the printed screen lines and each object's text,
 * visibility, clip and slider value. Console output is captured, so asserts can search every line
 * printed since the test began. The helpers read objects by name through Escenas.Objeto and turn
 * an answer into digit presses followed by OK.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test a job, each building its scene through the start's builder and driving it with
/// the start's commands, then the rules the jobs rest on. The engine and the scripts keep static
/// state, so the tests of this one class run one at a time.
/// </summary>
public class Juego
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with an empty capture of what
    /// Engine.Show and Escenas print.
    /// </summary>
    readonly StringWriter pantalla = new StringWriter();

    public Juego()
    {
        System.Console.SetOut(pantalla);
    }

    /// <summary>
    /// Objeto makes a missing object on first use, so reading a name the scene never wired gives an
    /// object with no Text, and this throws.
    /// </summary>
    static string Texto(string nombre) => Escenas.Objeto(nombre).GetComponent<Text>().text;

    static bool Visible(string nombre) => Escenas.Objeto(nombre).activeSelf;

    /// <summary>
    /// Null when no clip has been set on that source.
    /// </summary>
    static string Sonando(string nombre) => Escenas.Objeto(nombre).GetComponent<AudioSource>().clip?.name;

    static float Valor(string nombre) => Escenas.Objeto(nombre).GetComponent<Slider>().value;

    static void Ordenes(params string[] lineas)
    {
        foreach (var linea in lineas)
        {
            Escenas.Orden(linea);
        }
    }

    /// <summary>
    /// Types the product of the question on screen, plus an error, and presses OK.
    /// </summary>
    static void Responder(int error = 0)
    {
        // With M1 "3", M2 "4" and error 1 this types 13 as "boton1" then "boton3". Each press is
        // refused, and printed as such, while the teclado object is hidden.
        foreach (char cifra in (int.Parse(Texto("M1")) * int.Parse(Texto("M2")) + error).ToString())
        {
            Escenas.Orden("boton" + cifra);
        }
        Escenas.Orden("botonOk");
    }

    /// <summary>
    /// Loads the scene at that difficulty, ticks table 3 and asks the first question.
    /// </summary>
    static void Empezar(string escena, int dificultad = 1)
    {
        // Set before Cargar, so the scripts built for the scene already read the chosen
        // difficulty.
        Juegos.Difi = dificultad;
        Escenas.Cargar(escena);
        // "tabla 3" flips Tablax[3] and calls its picker's Pulsado. Objeto creates the Empezar
        // button disabled, so "Empezamos" is refused unless a ticked table has enabled it.
        Ordenes("tabla 3", "Empezamos");
    }

    static void Juzgar(bool acierto)
    {
        // True when the shown equation is right, e.g. 3, 4, 12; pressing "verdadero" then counts
        // as correct only if acierto is true.
        bool cierto = int.Parse(Texto("M1")) * int.Parse(Texto("M2")) == int.Parse(Texto("Tresultado"));
        Escenas.Orden(cierto == acierto ? "verdadero" : "falso");
    }

    [Fact]
    public void MenuPrincipalFundeYCargaJuegos()
    {
        Escenas.Cargar("Inicio");
        Ordenes("Jugar");
        Assert.Contains("Oscurece: shown", pantalla.ToString());
        Assert.Equal("Inicio", Engine.Scene);
        // One second is round(1 / 0.02) = 50 frames.
        Ordenes("esperar 1");
        Assert.Equal("Juegos", Engine.Scene);
    }

    [Fact]
    public void MenuDeJuegosCargaElModoConSuDificultad()
    {
        Escenas.Cargar("Juegos");
        // The 1.9 s wait is 95 frames and the scene has not changed yet. The next 0.2 s, 10
        // frames, must bring the load.
        Ordenes("cargacontra", "Cambiodificil", "dicultadelegida", "esperar 1.9");
        Assert.False(Visible("panel1") || Visible("panel2") || Visible("panel3"));
        Assert.Contains("Dificultad: shown", pantalla.ToString());
        Assert.Equal("Juegos", Engine.Scene);
        Ordenes("esperar 0.2");
        Assert.Equal("Contrareloj", Engine.Scene);
        Assert.Equal(3, Juegos.Difi);
    }

    [Fact]
    public void RepasoLeeLasFilasDeLaTablaElegida()
    {
        // Clears the table chosen in an earlier test, since the scripts keep static state.
        Botones2.m1 = 0;
        Escenas.Cargar("Repasar");
        // Each "tecla" is a single frame with anyKeyDown set during its Start and Update calls
        // only.
        Ordenes("tecla", "tecla");
        Assert.StartsWith("En la parte inferior", Texto("textohablado"));
        Assert.False(Visible("Piensa"));
        Ordenes("boton7", "tecla");
        Assert.Equal("tabla[7]", Sonando("Texto1"));
        Assert.False(Visible("Botones"));
        Assert.True(Visible("Piensa"));
        Ordenes("tecla");
        Assert.Equal("7x1=7", Texto("Resu"));
        // Nine more presses step through to 7x10; the next one wraps back to 7x1.
        Ordenes(Enumerable.Repeat("tecla", 9).ToArray());
        Assert.Equal("7x10=70", Texto("Resu"));
        Assert.Equal("tabla7[0]", Sonando("Sonido1"));
        Ordenes("tecla");
        Assert.Equal("7x1=7", Texto("Resu"));
    }

    [Fact]
    public void PracticaLibreCuentaAciertosYFallos()
    {
        Empezar("Colegio");
        Assert.Equal("3", Texto("M1"));
        Responder(1);
        Assert.Equal("Fallos:1", Texto("Nfallos"));
        Assert.Contains("Fallo: shown", pantalla.ToString());
        // Clears the typed digits before the next answer, or they would run on from the last one.
        Ordenes("botonC");
        Responder(1);
        Assert.Equal("audio4", Sonando("Voces"));
        Ordenes("botonC");
        Responder();
        Assert.Equal("Aciertos:1", Texto("Naciertos"));
        Assert.Equal("Fallos:2", Texto("Nfallos"));
        // Only table 3 is ticked, so the next question still uses 3.
        Assert.Equal("3", Texto("M1"));
    }

    [Fact]
    public void DueloGanadoConDiezAciertos()
    {
        Empezar("Compite");
        for (int i = 0; i < 10; i++)
        {
            Responder();
        }
        Assert.Equal(100, Valor("chicoslider"));
        Assert.False(Visible("teclado"));
        Assert.Equal("musicasamba", Sonando("musicafondo"));
        // 29.1 s is 1455 frames.
        Ordenes("esperar 29.1");
        Assert.Equal("Inicio", Engine.Scene);
    }

    [Fact]
    public void DueloPerdidoContraElTiempoDeLaRival()
    {
        Empezar("Compite", 3);
        Ordenes("esperar 15");
        Assert.Equal(70, Valor("chicaslider"));
        Ordenes("esperar 6");
        Assert.Equal(100, Valor("chicaslider"));
        // Trim drops the carriage return that Windows line endings leave after splitting on '\n'.
        Assert.Equal(2, pantalla.ToString().Split('\n').Count(l => l.Trim() == "tevoyganar sounds"));
        Assert.False(Visible("teclado"));
        Assert.Equal("Mderrota", Sonando("musicafondo"));
        Ordenes("esperar 8");
        Assert.Equal("Inicio", Engine.Scene);
        // The rival reaches 100 while the duel is paused with no table ticked: it wins once resumed.
        Empezar("Compite", 3);
        // The first "tabla 3" unticks the table that Empezar ticked, pausing the duel; the second
        // ticks it again so "Empezamos" can resume.
        Ordenes("esperar 19", "tabla 3", "esperar 2", "tabla 3", "Empezamos", "esperar 2.1");
        Assert.False(Visible("teclado"));
        Assert.Equal("Mderrota", Sonando("musicafondo"));
    }

    [Fact]
    public void ContrarelojGanaTiempoYSePierdeAlVaciarse()
    {
        Empezar("Contrareloj", 3);
        Ordenes("esperar 1");
        Assert.Equal(20, Valor("schico"));
        Responder();
        // A correct answer adds 3 to the 20 set when the scene was built. Three seconds later the
        // slider sits at 0, since the slider will not go below 0.
        Assert.Equal(23, Valor("schico"));
        Assert.Equal("Aciertos:1/20", Texto("aciertos"));
        Ordenes("esperar 3");
        Assert.Equal(0, Valor("schico"));
        Assert.False(Visible("teclado"));
        Assert.Equal("Mderrota", Sonando("musicafondo"));
        Ordenes("esperar 8");
        Assert.Equal("Inicio", Engine.Scene);
    }

    [Fact]
    public void ContrarelojGanadoConVeinteAciertos()
    {
        Empezar("Contrareloj");
        for (int i = 0; i < 20; i++)
        {
            Responder();
        }
        Assert.Equal("Aciertos:20/20", Texto("aciertos"));
        Assert.False(Visible("teclado"));
        Assert.Equal("musicasamba", Sonando("musicafondo"));
    }

    [Fact]
    public void VerdadOFalsoCuentaSeguidosYReinicia()
    {
        Empezar("Verdad");
        // The counter falls back to 0 on a miss, so ten correct answers in a row are needed to
        // reach 10/10.
        Assert.Equal("Aciertos: 0/10", Texto("Naciertos"));
        Juzgar(true);
        Assert.Equal("Aciertos: 1/10", Texto("Naciertos"));
        Juzgar(false);
        Assert.Equal("Aciertos: 0/10", Texto("Naciertos"));
        for (int i = 0; i < 10; i++)
        {
            Juzgar(true);
        }
        Assert.Equal("Aciertos: 10/10", Texto("Naciertos"));
        Assert.False(Visible("Verdadero"));
        Assert.Equal("musicasamba", Sonando("musicafondo"));
    }

    [Fact]
    public void CreditosSubenHastaElLogo()
    {
        Escenas.Cargar("Creditos");
        // 70 seconds is 3500 frames.
        Ordenes("esperar 70");
        Assert.Equal("Iconos y Logos", Texto("mitexto"));
        Assert.True(Visible("miobjeto"));
        Ordenes("esperar 10");
        Assert.False(Visible("miobjeto"));
        Assert.Contains("multi: shown", pantalla.ToString());
        Ordenes("Oscu", "esperar 2");
        Assert.Equal("Inicio", Engine.Scene);
    }

    [Fact]
    public void ChicoNoRepiteAnimacionEnCincoSegundos()
    {
        Escenas.Cargar("Inicio");
        // 1500 steps of 0.02 s cover 30 s. Each step clears the capture first, so Contains sees
        // only that frame's lines, and marcos holds the indices of the frames where the animation
        // played.
        var marcos = Enumerable.Range(0, 1500).Where(_ =>
        {
            pantalla.GetStringBuilder().Clear();
            Escenas.Orden("esperar 0.02");
            return pantalla.ToString().Contains("anichico plays");
        }).ToList();
        Assert.True(marcos.Count >= 4);
        // 250 frames is 5 s between consecutive plays.
        Assert.All(marcos.Zip(marcos.Skip(1)), par => Assert.True(par.Second - par.First >= 250));
    }

    [Fact]
    public void TecladoTomaTresCifrasSeBorraYIgnoraOkVacio()
    {
        Empezar("Colegio");
        Ordenes("botonOk");
        // An OK with nothing typed must count no miss, leaving the label empty.
        Assert.Equal("", Texto("Nfallos"));
        Ordenes("boton1", "boton2", "boton3", "boton4");
        Assert.Equal("123", Texto("BotonesPulsados"));
        Ordenes("botonC");
        Assert.Equal("", Texto("BotonesPulsados"));
    }

    [Fact]
    public void MenuDeJuegosSinModoNoCargaNada()
    {
        Escenas.Cargar("Juegos");
        // A difficulty chosen with no mode selected must load nothing, even after 150 frames.
        Ordenes("Cambiofacil", "dicultadelegida", "esperar 3");
        Assert.Equal("Juegos", Engine.Scene);
    }

    [Fact]
    public void SelectorSinTablasDesactivaEmpezarYParaElDuelo()
    {
        Empezar("Compite");
        Assert.True(Multiplica.concursando);
        // Unticks the only ticked table.
        Ordenes("tabla 3");
        Assert.False(Escenas.Objeto("Empezar").GetComponent<Button>().interactable);
        Assert.False(Visible("teclado"));
        Assert.False(Multiplica.concursando);
        Assert.Contains("Selecciona: shown", pantalla.ToString());
    }
}

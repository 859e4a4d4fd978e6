/*
 * Runs the timed multiplication contest. The player types an answer on an on-screen keypad for the
 * factors shown in M1 and M2 and confirms with botonOk, earning 10 points per correct answer,
 * while a rival score rises by 10 on a timer whose interval depends on Juegos.Difi. The static
 * concursando flag gates that timer and the idle animations in Update; it starts false here and is
 * switched by SelecTablas. Whichever side first reaches 100 ends the contest and plays its music,
 * then Oscu darkens the screen and Volviendo loads the Inicio scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class Multiplica : MonoBehaviour {
    private int m1;
    private int m2;
    private int alea;
    private int resultado;
    public Text M1;
    public Text M2;
    private Text RESUL;
    public Text BotonesPulsados;
    private string botonpulsado;
    private int cant;
    private int resultadopulsado;
    public GameObject Acierto;
    public GameObject Fallo;
    public GameObject Efecto1;
    public GameObject Efecto2;
    private AudioSource SonidoAcierto;
    public Animator anichico;
    public Animator aniprofe;
    public Animator anichica;
    private ParticleSystem ps1;
    private ParticleSystem ps2;
    private bool nvale;
    public int PuntosChico;
    public Slider chicoslider;
    public Slider chicaslider;
    public int PuntosChica;
    /// <summary>
    /// Shared with SelecTablas, which sets it true in Empezamos and false in Pulsado; while false,
    /// Update returns at once, so the rival gains no points.
    /// </summary>
    public static bool concursando;
    public static bool finconcurso;
    public GameObject teclado;
    public AudioSource SonidoGanar;
    public GameObject[] Tablax;
    public AudioSource musicafondo;
    public AudioClip musicasamba,
        musicaturno,
        Mderrota;
    public GameObject tablas;
    public GameObject Oscurece;
    private bool Profeanimada;
    private float Dificultad;
    /// <summary>
    /// Set while an Invoke of restartiempo is pending, so Update schedules only one rival tick at a
    /// time; restartiempo clears it.
    /// </summary>
    private bool tiempochica;
    /// <summary>
    /// Raw index (0–9, before 0 becomes 10) of the previous second factor; the next draw must
    /// differ from it.
    /// </summary>
    private int m3;
    public AudioClip tegane;
    public AudioSource tevoyganar;

    // Use this for initialization
    void Start () {
        concursando = false;
        aniprofe.Play("Saludo");
    }

    // Update is called once per frame
    void Update () {
        if (concursando == false) {
            return;
        }
        if (tiempochica == false && concursando == true) {
            // Seconds between rival points: Difi below 2 gives 4, 2 gives 3, 3 gives 2; any other
            // value keeps the previous delay.
            if (Juegos.Difi < 2) {
                Dificultad = 4f;
            } else if (Juegos.Difi == 2) {
                Dificultad = 3f;
            } else if (Juegos.Difi == 3) {
                Dificultad = 2f;
            }
            tiempochica = true;
            Invoke("restartiempo", Dificultad);
        }
        // About 15 in 10000 frames request an idle animation: 0–4 Hablar, 6–9 SeñalaAtras, 11–14
        // MiraPizarra.
        alea = Random.Range(0, 10000);
        if (concursando == true) {
            if (alea < 5) {
                Profeanimacion("Hablar");
            } else if (alea > 5 && alea < 10) {
                Profeanimacion("SeñalaAtras");
            } else if (alea > 10 && alea < 15) {
                Profeanimacion("MiraPizarra");
            }
        }
    }

    public void boton0() {
        botonpulsado = "0";
        // Input is capped at three digits, enough for the largest product 10 x 10 = 100; the other
        // digit buttons work the same way.
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton1() {
        botonpulsado = "1";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton2() {
        botonpulsado = "2";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton3() {
        botonpulsado = "3";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton4() {
        botonpulsado = "4";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton5() {
        botonpulsado = "5";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton6() {
        botonpulsado = "6";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton7() {
        botonpulsado = "7";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton8() {
        botonpulsado = "8";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void boton9() {
        botonpulsado = "9";
        cant = BotonesPulsados.text.Length;
        if (cant < 3) {
            BotonesPulsados.text += botonpulsado;
        }
    }

    public void botonC() {
        BotonesPulsados.text = "";
        Fallo.SetActive(false);
    }

    public void botonOk() {
        if ("".Equals(BotonesPulsados.text)) {
            return;
        }

        // Factors are read back from the displayed text, so the check uses exactly what is on
        // screen: 7 and 8 with 56 typed counts as correct.
        m1 = int.Parse(M1.text);
        m2 = int.Parse(M2.text);
        resultado = m1 * m2;
        resultadopulsado = int.Parse(BotonesPulsados.text);
        if (resultadopulsado == resultado) {
            BotonesPulsados.text = null;
            nvale = false;
            // Redraws until the first factor's table toggle is on and the second factor index
            // differs from m3; at least one Tablax toggle must be on or this loop never ends.
            while (nvale == false) {
                m1 = Random.Range(0, 10);
                m2 = Random.Range(0, 10);
                if (Tablax[m1].GetComponent<Toggle>().isOn && m3 != m2) {
                    nvale = true;
                }
            }
            m3 = m2;
            // Index 0 stands for 10, so Tablax[0] is the toggle for table 10; m3 starts at 0, so
            // the first redraw never picks 10 as second factor.
            if (m1 == 0) {
                m1 = 10;
            }
            if (m2 == 0) {
                m2 = 10;
            }
            M1.text = m1.ToString();
            M2.text = m2.ToString();

            ps1 = Efecto1.GetComponent<ParticleSystem>();
            ps2 = Efecto2.GetComponent<ParticleSystem>();
            SonidoAcierto = Efecto1.GetComponent<AudioSource>();
            ps1.Play();
            ps2.Play();
            SonidoAcierto.Play();

            anichico.Play("Aplauso");
            aniprofe.Play("Victoria");
            PuntosChico += 10;
            chicoslider.value = PuntosChico;
            // Ten correct answers reach 100; exact equality works because points only rise in
            // steps of 10.
            if (PuntosChico == 100) {
                concursando = false;
                finconcurso = true;
                teclado.SetActive(false);
                tablas.SetActive(false);
                SonidoGanar.Play();
                aniprofe.Play("Samba");
                anichico.Play("Aplauso");
                musicafondo.clip = musicasamba;
                musicafondo.volume = 1.0f;
                musicafondo.loop = false;
                musicafondo.Play();
                Invoke("Oscu", 27f);
            }
        }
        else {
            Fallo.SetActive(true);
            aniprofe.Play("Enfado");
            anichico.Play("Enfado");
        }
    }

    private void Volviendo() {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Inicio");
    }

    private void Oscu() {
        Oscurece.SetActive(true);
        Invoke("Volviendo", 2);
    }

    private void ProfeBool() {
        Profeanimada = false;
    }

    private void Profeanimacion(string titulo) {
        if (!Profeanimada) {
            aniprofe.Play(titulo);
            Profeanimada = true;
            Invoke("ProfeBool", 5);
        }
    }

    /// <summary>
    /// Rival tick invoked from Update: adds 10 points, warns by voice at 80 and 90, and at 100 ends
    /// the contest as a loss if it is still running. Clearing tiempochica last lets Update schedule
    /// the next tick.
    /// </summary>
    private void restartiempo() {
        PuntosChica += 10;
        chicaslider.value = PuntosChica;
        anichica.Play("Aplauso");
        if (PuntosChica > 70 & PuntosChica < 100) {
            tevoyganar.Play();
        }
        if (PuntosChica >= 100 && concursando) {
            concursando = false;
            finconcurso = true;
            teclado.SetActive(false);
            musicafondo.clip = Mderrota;
            musicafondo.volume = 1.0f;
            musicafondo.loop = false;
            musicafondo.Play();
            aniprofe.Play("Enfado");
            anichico.Play("Enfado");
            anichica.Play("Aplauso");
            tablas.SetActive(false);
            tevoyganar.clip = tegane;
            tevoyganar.Play();
            Invoke("Oscu", 6);
        }
        tiempochica = false;
    }
}

/*
 * Runs a practice mode of the multiplication game with no rival and no end. The player types
 * answers on the keypad, and botonOk checks them against the factors on screen, draws a new pair
 * after a correct answer and keeps running counts of hits and misses. Idle teacher animations are
 * requested every frame, limited to one per 5 seconds by Profeanimada. Voice clips on Voces mark
 * how far hits lead misses, or misses lead hits.
 */
using UnityEngine;
using UnityEngine.UI;


public class Multiplica1 : MonoBehaviour {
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
    private ParticleSystem ps1;
    private ParticleSystem ps2;
    private bool nvale;
    public int PuntosChico;
    public static bool finconcurso;
    public GameObject teclado;
    public AudioSource SonidoGanar;
    /// <summary>
    /// Toggles for table 10 at index 0 and tables 1–9 at their own index; a drawn first factor is
    /// accepted only if its toggle is on.
    /// </summary>
    public GameObject[] Tablax;
    public AudioSource musicafondo;
    public AudioClip musicasamba,
        musicaturno,
        Mderrota;
    public GameObject tablas;
    public GameObject Oscurece;
    private bool Profeanimada;
    public Text Naciertos;
    public Text Nfallos;
    private int Naci;
    private int Nfal;
    public GameObject PanelA;
    public GameObject PanelF;
    /// <summary>
    /// Raw index of the last second factor, so the next drawn pair cannot repeat it.
    /// </summary>
    private int m3;
    public AudioClip audio1,
        audio2,
        audio3,
        audio4,
        audio5;
    public AudioSource Voces;

    // Use this for initialization
    void Start () {
        aniprofe.Play("Saludo");
    }

    // Update is called once per frame
    void Update () {
        // About 15 in 10000 frames request an idle animation; Profeanimacion drops any request
        // made within 5 seconds of the last one.
        alea = Random.Range(0, 10000);
        if (alea < 5) {
            Profeanimacion("Hablar");
        } else if (alea > 5 && alea < 10) {
            Profeanimacion("SeñalaAtras");
        } else if (alea > 10 && alea < 15) {
            Profeanimacion("MiraPizarra");
        }
    }

    public void boton0() {
        botonpulsado = "0";
        // Three digits at most, which covers 10 x 10 = 100; boton1 to boton9 repeat this.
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
        // Both counter panels are shown on every confirmed non-empty answer.
        PanelA.SetActive(true);
        PanelF.SetActive(true);
        m1 = int.Parse(M1.text);
        m2 = int.Parse(M2.text);
        resultado = m1 * m2;
        // The typed text is parsed as a whole number and compared with the product of the
        // displayed factors, e.g. 6 and 9 need 54.
        resultadopulsado = int.Parse(BotonesPulsados.text);
        if (resultadopulsado == resultado) {
            BotonesPulsados.text = null;
            nvale = false;
            // Same redraw as the contest: loops until table m1 is ticked and m2 differs from the
            // previous one, then index 0 becomes 10; with no table ticked it never exits.
            while (nvale == false) {
                m1 = Random.Range(0, 10);
                m2 = Random.Range(0, 10);
                if (Tablax[m1].GetComponent<Toggle>().isOn && m3 != m2) {
                    nvale = true;
                }
            }
            m3 = m2;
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
            Naci += 1;
            Naciertos.text = "Aciertos:" + Naci.ToString();
            Nfallos.text = "Fallos:" + Nfal.ToString();
            // Voices fire only on exact leads: with 2 misses, the 12th hit plays audio1, the 22nd
            // audio2 and the 32nd audio3; a lead lost after a miss and reached again replays its
            // clip.
            if (Naci == Nfal + 10) {
                Voces.clip = audio1;
                Voces.Play();
            }
            if (Naci == Nfal + 20) {
                Voces.clip = audio2;
                Voces.Play();
            }
            if (Naci == Nfal + 30) {
                Voces.clip = audio3;
                Voces.Play();
            }
            
        }
        else {
            // A miss keeps the same pair on screen so the player can retry after clearing with
            // botonC, which also hides Fallo.
            Fallo.SetActive(true);
            aniprofe.Play("Enfado");
            anichico.Play("Enfado");
            Nfal += 1;
            Nfallos.text = "Fallos:" + Nfal.ToString();
            Naciertos.text = "Aciertos:" + Naci.ToString();
            // Misses leading hits by exactly 2 play audio4 and by 6 play audio5; for example, 1
            // hit and 3 misses trigger audio4.
            if (Nfal == Naci + 2) {
                Voces.clip = audio4;
                Voces.Play();
            }
            if (Nfal == Naci + 6) {
                Voces.clip = audio5;
                Voces.Play();
            }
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

    /// <summary>
    /// Plays the animation and blocks others for 5 seconds, until ProfeBool resets the flag.
    /// </summary>
    private void Profeanimacion(string titulo) {
        if (!Profeanimada) {
            aniprofe.Play(titulo);
            Profeanimada = true;
            Invoke("ProfeBool", 5);
        }
    }
}

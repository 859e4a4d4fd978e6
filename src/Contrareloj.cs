/*
 * Runs a timed multiplication quiz. The player types up to three digits, and botonOk compares them
 * with the product of the factors shown in M1 and M2. A correct answer draws a new pair, plays
 * effects and adds three to the schico bar. After the first submitted answer, Update takes one
 * unit off the bar per interval, with the interval set by the static Juegos.Difi. A bar under 1
 * ends the round in defeat, and twenty correct answers end it in victory. Both endings set
 * finconcurso, hide the keypad and table toggles, and reach Inicio through Oscu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Contrareloj : MonoBehaviour
{
    int m1, m2, alea, resultado;
    public Text M1;
    public Text M2;
    
    UnityEngine.UI.Text RESUL;
    public Text BotonesPulsados;
    string botonpulsado;
    int cant;
    int resultadopulsado;
    public GameObject Acierto;
    public GameObject Fallo;
    public GameObject Efecto1;
    public GameObject Efecto2;
    AudioSource SonidoAcierto;
    public Animator anichico;
    public Animator aniprofe;
    ParticleSystem ps1;
    ParticleSystem ps2;
    bool nvale=false;
    public int PuntosChico;
    /// <summary>
    /// Static, so other classes can see that a round has ended. It is set on both victory and
    /// defeat, and nothing in this class sets it back to false.
    /// </summary>
    public static bool finconcurso = false;
    public GameObject teclado;
    public AudioSource SonidoGanar;
    public GameObject[] Tablax;
    public AudioSource musicafondo;
    public AudioClip musicasamba;
    public AudioClip musicaturno;
    public AudioClip Mderrota;
    public GameObject tablas;
    public GameObject Oscurece;
    bool Profeanimada=false;
    bool Chicoanimado = false;

    /// <summary>
    /// The countdown bar: each timer tick takes one unit off, each correct answer adds three, and a
    /// value under 1 means defeat. Slider clamps its value, so any gain above maxValue is lost.
    /// </summary>
    public Slider schico;
    bool tiempochico=false;
    bool concursando = false;
    int puntos;
    public Text aciertos;
    float Dificultad;
    /// <summary>
    /// Holds the raw 0–9 draw of the previous second factor, taken before 0 becomes 10.
    /// </summary>
    int m3;


    // Start is called before the first frame update
    void Start()
    {
        aniprofe.Play("Saludo");
        
    } 

    // Update is called once per frame
    void Update()
    {
        // The clock and the idle animations stay off until botonOk accepts a first non-empty
        // answer.
        if(concursando == false) { return; }// salimos sino se ha pulsado OK//
        // tiempochico marks a pending tick, so only one restartiempo is scheduled at a time and
        // the bar loses one unit per interval, not per frame. Difi 0 and Difi 1 both give 0.8 s.
        // Example at Difi 2: 0.4 s per unit, so a 3-unit bonus lasts 1.2 s.
        if(tiempochico==false && concursando == true)//empieza cronometro chico//
        {
            if (Juegos.Difi < 2) {
                Dificultad = 0.8f; }
            else if (Juegos.Difi == 2) {
                Dificultad = 0.4f; }
            else if (Juegos.Difi == 3) {
                Dificultad = 0.1f; }
            tiempochico = true;
            Invoke("restartiempo", Dificultad);
        }
        // Clearing concursando makes later frames return early, so this block runs once. The rest
        // of this frame still runs the idle-animation draw, and Oscu fades out six seconds later.
        if(schico.value<1.0f)// si reloj va a 1, se acaba y ganara chico//
        {
            
            concursando = false;
            finconcurso = true;
            teclado.SetActive(false);
            
            musicafondo.clip = Mderrota;
            musicafondo.volume = 1;
            musicafondo.loop = false;
            musicafondo.Play();
            aniprofe.Play("Enfado");
            anichico.Play("No");
            tablas.SetActive(false);
            
            Invoke("Oscu", 6);
        }
           
        // A single draw from 0–9999 picks both characters' idle clips. The chico gets 101–104,
        // 106–109, 111–114 or 116–119, and the profe gets 0–4, 6–9 or 11–14. The ranges never
        // overlap, so at most one clip starts per frame.
        alea = Random.Range(0, 10000);
        if (alea > 100 && alea < 105 && (Chicoanimado == false))
        {
            Chicoanimacion("Hablar1");
        }
        else if (alea > 105 && alea < 110 && (Chicoanimado == false))
        {
            Chicoanimacion("Hablar2");
        }
        else if (alea > 110 && alea < 115 && (Chicoanimado == false))
        {
            Chicoanimacion("Hand");
        }
        else if (alea > 115 && alea < 120 && (Chicoanimado == false))
        {
            Chicoanimacion("Head1");
        }
        if (alea < 5 && (Profeanimada == false))
        {
            Profeanimacion("Hablar");
        }
        else if (alea > 5 && alea < 10 && (Profeanimada == false))
        {
            Profeanimacion("SeñalaAtras");
        }
        else if (alea > 10 && alea < 15 && (Profeanimada == false))
        {
            Profeanimacion("MiraPizarra");
        }
    }
 
    /// <summary>
    /// Each digit key appends only while the entry holds fewer than three characters, enough for
    /// the largest answer, 10 × 10 = 100.
    /// </summary>
    public void boton0()
    {
        botonpulsado = "0";
        cant = BotonesPulsados.text.Length;
        if (cant <3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }

    public void boton1()
    {
        botonpulsado = "1";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton2()
    {
        botonpulsado = "2";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton3()
    {
        botonpulsado = "3";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton4()
    {
        botonpulsado = "4";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton5()
    {
        botonpulsado = "5";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton6()
    {
        botonpulsado = "6";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton7()
    {
        botonpulsado = "7";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton8()
    {
        botonpulsado = "8";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
 
    public void boton9()
    {
        botonpulsado = "9";
        cant = BotonesPulsados.text.Length;
        if (cant < 3)
        {
            BotonesPulsados.text = BotonesPulsados.text + botonpulsado;
        }
    }
    /// <summary>
    /// After a wrong answer the digits stay in the field, so this handler is how the player
    /// retypes. It also hides the error mark.
    /// </summary>
    public void botonC()
    {
        BotonesPulsados.text = "";
        Fallo.SetActive(false);
    }
    public void botonOk()
    {
       
        // An empty entry neither starts the clock nor gets checked, which also keeps int.Parse
        // from failing on empty text.
        if("".Equals(BotonesPulsados.text) )
        {
            return;
        }
        concursando = true;
 
        m1 = int.Parse( M1.text);
        m2 = int.Parse( M2.text);
 
        resultado = m1 * m2;
 
        resultadopulsado = int.Parse( BotonesPulsados.text);
 
        if (resultadopulsado == resultado)
        {
           
            BotonesPulsados.text = null;
 
            nvale = false;
            // Redraws until the first factor's toggle in Tablax is on and the second draw differs
            // from m3. Index 0 stands for table 10, so Tablax needs ten entries. Example: if the
            // previous second draw was 0 (shown as 10), a new 0 is rejected.
            while (nvale == false)
            {
                m1 = Random.Range(0, 10);
                m2 = Random.Range(0, 10);
                if (Tablax[m1].GetComponent<Toggle>().isOn && m3 != m2)
                {
                    nvale = true;
                }
            }
            m3 = m2;
            if ( m1== 0) { m1 = 10; }
            if ( m2== 0) { m2 = 10; }

            M1.text = m1.ToString();
            M2.text = m2.ToString();



            ps1 = Efecto1.GetComponent<ParticleSystem>();
            ps2 = Efecto2.GetComponent<ParticleSystem>();
            SonidoAcierto = Efecto1.GetComponent<AudioSource>();
            ps1.Play();
            ps2.Play();
            SonidoAcierto.Play();
            anichico.Play("Aplausoenpie");
            aniprofe.Play("Victoria");
            schico.value = schico.value + 3.0f;
            puntos = puntos + 1;
            aciertos.text = "Aciertos:" + puntos.ToString()+"/20";
            // Victory comes at the twentieth correct answer. The 27-second delay lets the samba
            // track play before Oscu fades out.
            if (puntos == 20)
            {
                finconcurso = true;
                concursando = false;
                teclado.SetActive(false);
                tablas.SetActive(false);
                SonidoGanar.Play();
                aniprofe.Play("Samba");
                anichico.Play("Samba4");
                musicafondo.clip = musicasamba;
                musicafondo.volume = 1;
                musicafondo.loop = false;
                musicafondo.Play();
                 Invoke("Oscu", 27);
            }
        }

       else
            {
            // A wrong answer changes neither the question, the points nor the bar. concursando is
            // already true, so the clock keeps running.
            Fallo.SetActive(true);
            aniprofe.Play("Enfado");
                anichico.Play("No");
        }
    }
    
    void Volviendo()
    {
        SceneManager.LoadScene("Inicio");
    }
    void Oscu()
    {
        Oscurece.SetActive(true);

        Invoke("Volviendo", 2);
    }
    void ChicoBool()
    {
        Chicoanimado = false;
    }
    /// <summary>
    /// Plays a clip only if none was started in the last five seconds, and ChicoBool clears the
    /// flag by name via Invoke. Profeanimacion applies the same lockout to the other Animator.
    /// </summary>
    void Chicoanimacion(string titulo)
    {
        if (Chicoanimado == false)
        {
            anichico.Play(titulo);
            
            Chicoanimado = true;
            
            Invoke("ChicoBool", 5.0f);
        }
    }
    void ProfeBool()
    {
        Profeanimada = false;
    }
    void Profeanimacion(string titulo)
    {
        if (Profeanimada == false)
        {
            aniprofe.Play(titulo);
            
            Profeanimada = true;
           
            Invoke("ProfeBool", 5.0f);
        }
    }
    /// <summary>
    /// Timer tick scheduled from Update: takes one unit off the bar and clears tiempochico so the
    /// next frame schedules another tick.
    /// </summary>
    void restartiempo()
    {
        schico.value = schico.value - 1.0f;
        tiempochico = false;
    }
}

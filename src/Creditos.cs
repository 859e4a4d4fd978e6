/*
 * Plays a credits sequence. One title at a time climbs from its starting height to y = 100 and
 * waits five seconds. It is then reset to its start with the next title and body text, for seven
 * screens in all. Update, subirtexto and destruirtexto hand control to each other through Invoke,
 * guarded by the flags subi and destru. ntext selects the screen, and at 9 the credits are hidden
 * and multi is shown. Public handlers fade back to Inicio or open external pages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class Creditos : MonoBehaviour
{
    float sube;
    public GameObject miobjeto;
    public Text mitexto;
    public Text mitexto2;
    /// <summary>
    /// destru keeps the five-second wait from being scheduled more than once per title. subi keeps
    /// Update from scheduling more than one subirtexto at a time.
    /// </summary>
    bool destru = false;
    bool subi = false;
    public GameObject explo;

    public GameObject multi;


    Vector3 posinicial;

    float posinicialx;

    float posinicialz;

    float posinicialy;

    /// <summary>
    /// Screen counter: Start sets it to 1 whatever its initial value, destruirtexto adds one per
    /// title, and 9 ends the sequence.
    /// </summary>
    int ntext = 6;
    public GameObject Oscurece;

    // Start is called before the first frame update
    void Start()
    {
        posinicialx = mitexto.rectTransform.localPosition.x;
        posinicialz = mitexto.rectTransform.localPosition.z;
        posinicialy = mitexto.rectTransform.localPosition.y;
        posinicial = mitexto.rectTransform.localPosition;
        sube = mitexto.rectTransform.localPosition.y;
        mitexto.text = "MultiplicaAlmevex";
        mitexto2.text = "Esta aplicación no necesita ningún tipo de permisos para ser instalada, es totalmente gratuita y tiene como único objetivo hacer un poco más divertida la difícil tarea que es para un niño memorizar todas las tablas de multiplicar.";
        ntext = 1;
    
    }

    // Update is called once per frame
    void Update()
    {
        if (ntext == 9)
        {
            return;
        }
        // subi stays set until subirtexto runs, so only one step is pending at a time, however
        // short the delay.
        if (subi is false)
        {
            Invoke("subirtexto", 0.002f * Time.deltaTime);
            subi = true;
        }

    }

    void subirtexto()
    {
        // Raises the title one unit per call until y reaches 100. Example: from y = 40 it takes 60
        // steps. At the top, destru makes the else branch run only once per title.
        if (sube < 100)
        {
            sube = sube + 1.0f;
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, sube, posinicialz);
        }
        else if (destru == false)
        {
            // explo stays off while the title waits at the top and is switched on again when
            // destruirtexto advances.
            explo.SetActive(false);
            Invoke("destruirtexto", 5.0f);
            destru = true;
        }
        // Cleared after every step, including at the top, so Update keeps scheduling calls that
        // simply hold the position until ntext reaches 9.
        subi = false;
    }

    void destruirtexto()
    {
        // Each branch puts the title back at its start, swaps both texts, restores sube and clears
        // destru so the climb repeats. The branch order does not matter because only one value
        // matches. Screens follow 2 through 8, then 9.
        ntext++;
        explo.SetActive(true);
        if (ntext == 4)
        {
            mitexto.rectTransform.localPosition = new Vector3( posinicialx,posinicialy,posinicialz);
            mitexto.text = "Animaciones";
             mitexto2.text = "Los modelados 3D de los personajes y las animaciones son gracias a MIXAMO, una web gratuita donde se pueden encontrar animaciones 3D de mucha calidad.";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
            
        }
        else if (ntext == 5)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "Música";
           mitexto2.text = "La música utilizada pertenece a www.compositor-musica.example , música gratuita y de calidad.";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
            
        }
        else if (ntext == 7)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "Voces";
            mitexto2.text = "Las voces pertenecen a mis hijos Tomás y Lucía que han colaborado mucho en la elaboración de este videojuego";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
            
        }
        else if (ntext == 2)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "La idea";
            mitexto2.text = "MultiplicaAlmevex nace gracias a mi hijo Tomás de 8 años de edad que está aprendiendo las tablas de multiplicar y se lo pasa genial con un dispositivo entre las manos.";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
           
        }
        else if (ntext == 6)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "Sonidos";
            mitexto2.text = "Los efectos de sonidos han sido descargados de www.sonidosmp3gratis.com";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
           
        }
        else if (ntext == 8)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "Iconos y Logos";
            mitexto2.text = "Los iconos y Logos de la aplicación han sido realizados por mi hija Lucía de 11 años de edad.";
            destru = false;
            sube = mitexto.rectTransform.localPosition.y;
           
        }
        else if (ntext == 3)
        {
            mitexto.rectTransform.localPosition = new Vector3(posinicialx, posinicialy, posinicialz);
            mitexto.text = "Motor del juego";
            mitexto2.text = "Este videojuego ha sido realizado usando el motor de videojuegos UNITY, una herramienta gratuita de inmensas posibilidades.";
            sube = mitexto.rectTransform.localPosition.y;
            destru = false;
            
        }
        else if (ntext == 9)
        {
            // At 9 the credits object stays hidden and Update returns early, so no further steps
            // are scheduled.
            miobjeto.SetActive(false);
            multi.SetActive(true);

        }
        if (ntext != 9)
        {
            miobjeto.SetActive(true);
        }



    }
    void Volviendo()
    {
        SceneManager.LoadScene("Inicio");
    }
    public void Oscu()
    {
        Oscurece.SetActive(true);

        Invoke("Volviendo", 2);
    }
    public void vamosweb()
    {
        Application.OpenURL("http://www.juego-educativo.example");
    }
    public void windows()
    {
        Application.OpenURL("https://juego-educativo.example/multiplicaneri");
    }
    public void store()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }
}

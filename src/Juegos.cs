/*
 * Drives the game-selection menu. The cargapanel methods each show exactly one of three panels.
 * cargaduelo, cargacontra and cargaverdad record the mode in juego and open the difficulty panel.
 * The Cambio methods store the difficulty in the static Difi, and dicultadelegida then shows the
 * overlay and loads the matching scene two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Juegos : MonoBehaviour
{
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject Dificultad;
    public GameObject oscurece;

    public int juego;//1 es duelo,2 contra,3 verdad sino es duelo//
    
    public static int Difi; // Valor duelo y verdad no se usa/ facil 1 , medio 2, dificil 3//

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void cargapanel2()
    {
        panel1.SetActive(false);
        panel2.SetActive(true);
        panel3.SetActive(false);
    }
    public void cargapanel3()
    {
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(true);
    }
    public void cargapanel1()
    {
        panel1.SetActive(true);
        panel2.SetActive(false);
        panel3.SetActive(false);
    }
    /// <summary>
    /// Hides all three panels before showing Dificultad, so only the difficulty choice is on
    /// screen.
    /// </summary>
    public void cargadificultad()
    {
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        Dificultad.SetActive(true);
    }
     //juego =1 duelo; juego=2 contra;juego=3 verdad//
    public void cargaduelo()
    {
        juego = 1;
        cargadificultad();
    }
    public void cargaescenaduelo()
    {
        SceneManager.LoadScene("Compite");
    }
    public void cargacontra()
    {
        juego = 2;
        cargadificultad();
    }
    public void cargaescenacontra()
    {
        SceneManager.LoadScene("Contrareloj");
    }
    public void cargaescenaverdad()
    {
        SceneManager.LoadScene("Verdad");
    }
    public void cargaverdad()
    {
        juego = 3;
        cargadificultad();
    }
    void cargaduelo2()
    {
        oscurece.SetActive(true);
        Invoke("cargaescenaduelo",2);
    }
    public void cargacontra2()
    {
        oscurece.SetActive(true);
        Invoke("cargaescenacontra", 2);
    }
    public void cargaverdad2()
    {
        oscurece.SetActive(true);
        Invoke("cargaescenaverdad", 2);
    }

    /// <summary>
    /// Uses the mode stored earlier by cargaduelo, cargacontra or cargaverdad, and if juego is
    /// still 0 nothing loads. Difi is not checked here, so without a difficulty press it keeps its
    /// earlier value, and Contrareloj treats 0 like 1.
    /// </summary>
    public void dicultadelegida()
    {
        //1:Facil 2:Media 3:Dificil

        if (juego == 1)
        {
            cargaduelo2();
        }
        if (juego == 2)
        {
            cargacontra2();
        }
        if (juego == 3)
        {
            cargaverdad2();
        }
    }
    /// <summary>
    /// Difi is static, so its value survives the scene load and Contrareloj reads it to choose its
    /// timer interval.
    /// </summary>
    public void Cambiofacil() {
        Difi = 1; }
     public void CambioMedia()
    {
        Difi = 2; }

    public void Cambiodificil()

    {
        Difi = 3;
    }
}

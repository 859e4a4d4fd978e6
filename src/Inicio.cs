/*
 * Main-menu handlers. Each scene button shows the Oscurece overlay and, one second later, a
 * cargarescena method loads its scene by name. Other handlers quit the application or open
 * external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Inicio : MonoBehaviour
{
    public GameObject Oscurece;
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Invoke takes the method name as a string, so the cargarescena methods must keep these exact
    /// names for the delayed loads to happen.
    /// </summary>
    public void CambioEscena()
    {
        Oscurece.SetActive(true);
        Invoke("cargarescena", 1.0f);
    }
    public void Repasar()
    {

        Oscurece.SetActive(true);
        Invoke("cargarescena2", 1.0f);
    }
    public void Jugar()
    {
        Oscurece.SetActive(true);
        Invoke("cargarescena3", 1.0f);
    }
    public void Creditos()
    {
        Oscurece.SetActive(true);
        Invoke("cargarescena4", 1.0f);
    }
    public void volverinicio()
    {
    }

    public void cargarescena()
    {
        SceneManager.LoadScene("Colegio");
    }
    public void cargarescena2()
    {
        SceneManager.LoadScene("Repasar");
    }
    public void cargarescena3()
    {
        SceneManager.LoadScene("Juegos");
    }
    public void cargarescena4()
    {
        SceneManager.LoadScene("Creditos");
    }
    /// <summary>
    /// Application.Quit does nothing in the Editor and only closes a built player.
    /// </summary>
    public void salfuera()
    {
        Application.Quit();
    }
    public void politica()
    {
        Application.OpenURL("https://juego-educativo.example/politica");
    }
    public void store()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }
    public void web()
    {
        Application.OpenURL("https://juego-educativo.example");
    }
}

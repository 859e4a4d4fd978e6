using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Back button: fades out, then returns to the main menu after one second.
/// </summary>
public class CambioEscena : MonoBehaviour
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

    public void volver()
    {
        Oscurece.SetActive(true);
        // The one second delay lets the Oscurece fade play before the scene unloads.
        Invoke("Vinicio", 1.0f);
    }
    void Vinicio()
    {
        SceneManager.LoadScene("Inicio");
    }
}

/*
 * Handles the choice of a multiplication table to review. Each of the ten public handlers writes a
 * spoken line to textohablado, records the table number in the static m1, plays the matching clip
 * through Texto1 and hides the Botones panel, so no other table can be picked while it plays.
 * CambioEscena shows the Oscurece overlay and loads the Inicio scene one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Botones2 : MonoBehaviour
{

    // Start is called before the first frame update

    public UnityEngine.UI.Text textohablado;

    /// <summary>
    /// Belongs to the class, not to an instance, so other code can read the chosen table (1–10)
    /// without a reference to this component.
    /// </summary>
    public static int m1;
    int m2;
    int alea;
    int comienzo;
    public GameObject Botones;
    public GameObject Oscurece;
    public AudioSource Texto1;
    /// <summary>
    /// Entries 1–9 hold the clips for tables 1–9 and entry 0 holds the clip for table 10. The array
    /// therefore needs at least ten elements, or a press throws IndexOutOfRangeException.
    /// </summary>
    public AudioClip[] tabla;

    void Start()
    {
        
    }

        // Update is called once per frame
    void Update()
    {

    }

    public void boton1()
     {
        textohablado.text = "¡Genial!, empecemos por algo muy muy facilito, la tabla del 1. Repite conmigo en voz alta";
        m1 = 1;
        
           Texto1.clip = tabla[1];
           Texto1.Play();

        Botones.SetActive(false);

    }

    public void boton2()
    {
        textohablado.text = "¡Estupendo!, es una tabla sencilla, repasemos la tabla del 2. Repite conmigo en voz alta";
        m1 = 2;

        Texto1.clip = tabla[2];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton3()
    {
        textohablado.text = "¡Bien!, juntos aprenderemos la tabla del 3. Repite conmigo en voz alta";
        m1 = 3;
        Texto1.clip = tabla[3];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton4()
    {
        textohablado.text = "¡Fantástico!, si lo repasamos varias veces será fácil aprenderse la tabla del 4. Repite conmigo en voz alta";
        m1 = 4;
        Texto1.clip = tabla[4];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton5()
    {
        textohablado.text = "La tabla del 5 es una tabla muy fácil de aprender. Repite conmigo en voz alta";
        m1 = 5;
        Texto1.clip = tabla[5];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton6()
    {
        textohablado.text = "¡Ánimo!, la tabla del 6 es un poco complicada, debes tener paciencia y repasarla varias veces. Repite conmigo en voz alta";
        m1 = 6;
        Texto1.clip = tabla[6];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton7()
    {
        textohablado.text = "¡Ok!, ya te quedan pocas tablas por aprender, debes repasar la tabla del 7 varias veces. Repite conmigo en voz alta";
        m1 = 7;
        Texto1.clip = tabla[7];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton8()
    {
        textohablado.text = "¡Que poco falta!,llevas aprendidas muchas tablas, aprenderemos juntos la tabla del 8. Repite conmigo en voz alta";
        m1 = 8;
        Texto1.clip = tabla[8];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton9()
    {
        textohablado.text = "¡Útima tabla!, es una de las tablas más complicadas. Repite conmigo en voz alta";
        m1 = 9;
        Texto1.clip = tabla[9];
        Texto1.Play();
        Botones.SetActive(false);
    }
    public void boton10()
    {
        textohablado.text = "¡´Qué fácil!, pronto te darás cuenta que la tabla del 10 es muy fácil de aprender. Repite en voz alta";
        m1 = 10;
        // Table 10 takes slot 0 because slots 1–9 already belong to the other tables.
        Texto1.clip = tabla[0];
        Texto1.Play();
        Botones.SetActive(false);
    }
      
    /// <summary>
    /// The one-second delay lets the darkening overlay appear before the scene is replaced. Invoke
    /// finds Volviendo by its string name, so renaming that method breaks the delayed load.
    /// </summary>
    public void CambioEscena()
    {
        Oscurece.SetActive(true);
        
        Invoke("Volviendo", 1.0f);
    }
    void Volviendo()
    {
        SceneManager.LoadScene("Inicio");
    }
}

/*
 * Steps through a spoken introduction on key presses. Start plays Habla's clip, the first key
 * shows the table-choice text and Botones, and a later key, once Botones2.m1 is above zero, swaps
 * Habla for Piensa.
 */
using UnityEngine;

public class Repasar : MonoBehaviour {
    public GameObject Botones;
    int comienzo;
    public UnityEngine.UI.Text textohablado;
    public GameObject Habla, Piensa;
    private AudioSource Texto1;
    public AudioClip repasar;
    void Start () {
        Texto1 = Habla.GetComponent<AudioSource>();
        Texto1.Play();
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.anyKeyDown) {
            // Checked before the comienzo 0 branch so the press that sets 1 cannot also advance to
            // 2.
            if (comienzo == 1) {
                if (Botones2.m1 > 0) {
                    Habla.SetActive(false);
                    Piensa.SetActive(true);
                    comienzo = 2;
                }
            }
            if (comienzo==0) {
                comienzo = 1;
                textohablado.text = "En la parte inferior de la pantalla puedes seleccionar la tabla que quieras repasar.";
                Botones.SetActive(true);
                Texto1.clip = repasar;
                Texto1.Play();
            }
        }
	}
}

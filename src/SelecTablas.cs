/*
 * Handles table selection for the contest. Pulsado, run when a table toggle changes, tints Imagen
 * by Tableta's state and enables Empezar only while at least one of the ten tables is ticked.
 * Empezamos draws the first pair and starts the contest through Multiplica.concursando.
 */
using UnityEngine;

public class SelecTablas : MonoBehaviour {
    public GameObject Tableta;
	public GameObject[] tablas2;
	public GameObject Imagen,Empezar,Selecciona,Botonera,signox,signoigual;
	private int m1;
	private int m2;
	public UnityEngine.UI.Text M1;
	public UnityEngine.UI.Text M2;
	private bool nvale;
	private bool algunamarcada;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Pulsado () {
        if (Tableta.GetComponent<UnityEngine.UI.Toggle>().isOn) {
            Imagen.GetComponent<UnityEngine.UI.Image>().color = new Color32(40,217,11,100);
        } else {
            Imagen.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 100);
        }
		Empezar.GetComponent<UnityEngine.UI.Button>().interactable = false;
		algunamarcada=false;
		for(int a=0;a<10;a++){
			if(tablas2[a].GetComponent<UnityEngine.UI.Toggle>().isOn){
				algunamarcada = true;
			}
		}
		if(algunamarcada==true){
			Empezar.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}else{
			Empezar.GetComponent<UnityEngine.UI.Button>().interactable = false;
			Selecciona.SetActive(true);
			Botonera.SetActive(false);
            // Unticking every table hides the keypad and makes Multiplica's Update return early,
            // so the rival timer stops.
            Multiplica.concursando = false;
		}
       
    }

	public void Empezamos(){
		nvale=false;
		// Loops until the drawn first factor's table is ticked; index 0 shows as 10, so 0 and 6
		// give 10 x 6.
		while(nvale==false){
			m1 = Random.Range(0, 10);
			m2 = Random.Range(0, 10);
			if(	tablas2[m1].GetComponent<UnityEngine.UI.Toggle>().isOn ) {
				nvale=true;
			}
		}
		if (m1 == 0) {
			m1 = 10;
		}
		if (m2 == 0) {
			m2 = 10;
		}
		M1.text=m1.ToString();
		M2.text=m2.ToString();
        Selecciona.SetActive(false);
        Botonera.SetActive(true);
        signox.SetActive(true);
        signoigual.SetActive(true);
        Multiplica.concursando = true;
	}
}

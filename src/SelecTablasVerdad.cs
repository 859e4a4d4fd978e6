/*
 * Runs a true-or-false multiplication quiz. Empezamos draws a pair from the ticked tables and
 * shows a result that is wrong about four times in nine, and the verdadero and falso buttons score
 * the player's call. A correct call adds to a streak and draws the next pair, while a wrong one
 * resets the streak to 0 and keeps the question. Reaching a streak of dificultad calls Victoria,
 * which hides the controls, plays samba music and returns to the Inicio scene about 29 seconds
 * later.
 */
using UnityEngine;

public class SelecTablasVerdad : MonoBehaviour {
    public GameObject Tablas;
    public GameObject Tableta;
    public GameObject[] tablas2;
	public GameObject Imagen,Empezar,Selecciona,signox,signoigual;
	private int m1;
	private int m2;
    private int resultadopulsado;
	public UnityEngine.UI.Text M1;
	public UnityEngine.UI.Text M2;
    public UnityEngine.UI.Text Tresultado;
    private bool nvale;
	private bool algunamarcada;
    private int resultado;
    /// <summary>
    /// Target streak, ten per level of Juegos.Difi, read once when the component is created.
    /// </summary>
    private int dificultad =Juegos.Difi*10;
    public Animator anichico,aniprofe;
    public AudioSource SonidoAcierto, SonidoFallo;
    public GameObject Verdadero,Falso;
    private int margen;
    public GameObject Pviñeta;
    public UnityEngine.UI.Text Naciertos;
    private int Numeroaciertos;
    public AudioSource musicafondo;
    public AudioClip musicasamba, musicaturno;
    public AudioSource SonidoGanar;
    public GameObject Oscurece;
    /// <summary>
    /// Raw index of the previous second factor, which the next draw must avoid; it starts at 0, so
    /// the first pair never has 10 as second factor.
    /// </summary>
    private int m3;
    // Use this for initialization
    void Start () {
        Naciertos.text = "Aciertos: 0/" + dificultad.ToString();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Pulsado () {
        if (Tableta.GetComponent<UnityEngine.UI.Toggle>().isOn) {
            Imagen.GetComponent<UnityEngine.UI.Image>().color = new Color32(40,217,11,100);
        } else {
            Imagen.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255,100);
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
			// With no table ticked, the true and false buttons are hidden, since Empezamos needs a
			// ticked table to draw a pair.
			Empezar.GetComponent<UnityEngine.UI.Button>().interactable = false;
			Selecciona.SetActive(true);
            Verdadero.SetActive(false);
            Falso.SetActive(false);
        }
       
    }

	public void Empezamos(){
		nvale=false;
		while(nvale==false){
			m1 = Random.Range(0, 10);
			m2 = Random.Range(0, 10);
			if(	tablas2[m1].GetComponent<UnityEngine.UI.Toggle>().isOn && m3 != m2 ) {
				nvale=true;
			}
		}
        m3 = m2;
        if (m1 == 0) {
			m1 = 10;
		}
		if (m2 == 0) {
			m2 = 10;
		}
		M1.text=m1.ToString();
		M2.text=m2.ToString();
        Selecciona.SetActive(false);
        signox.SetActive(true);
        signoigual.SetActive(true);

        // Factors are read back from the text after 0 has become 10, so resultado uses the values
        // shown.
        m1 = int.Parse(M1.text);
        m2 = int.Parse(M2.text);
        // margen is 1–9; values 1–4 are added to the product and 5–9 leave it correct. For
        // example, 3 x 4 with margen 2 shows 14.
        margen = Random.Range(1, 10);
        resultado = m1 * m2;
        resultadopulsado = resultado;
        if (margen < 5) {
            resultadopulsado = resultado+margen;
        }
        Tresultado.text = resultadopulsado.ToString();
        Verdadero.SetActive(true);
        Falso.SetActive(true);
        Pviñeta.SetActive(true);
        Naciertos.text = "Aciertos: "+Numeroaciertos.ToString()+"/" + dificultad.ToString();
    }

    public void verdadero() {
        if (resultado == resultadopulsado) {
            SonidoAcierto.Play();
             Numeroaciertos += 1;
            Naciertos.text = "Aciertos: "+ Numeroaciertos.ToString()+"/" + dificultad.ToString();
            anichico.Play("Aplausoenpie");
            aniprofe.Play("Victoria");
            if (Numeroaciertos == dificultad) {
                Victoria();
            } else {
                Empezamos();
            }
        } else {
            aniprofe.Play("Enfado");
            anichico.Play("No");
            SonidoFallo.Play();
            // A wrong call resets the streak and leaves the same question on screen.
            Numeroaciertos =0;
            Naciertos.text = "Aciertos: " + Numeroaciertos.ToString() + "/" + dificultad.ToString();
        }
    }

    public void falso() {
        // falso mirrors verdadero: it scores when the shown result differs from the product.
        if (resultado != resultadopulsado) {
            SonidoAcierto.Play();
            Numeroaciertos += 1;
            Naciertos.text = "Aciertos: " + Numeroaciertos.ToString() + "/" + dificultad.ToString();
            anichico.Play("Aplausoenpie");
            aniprofe.Play("Victoria");
            if (Numeroaciertos == dificultad) {
                Victoria();
            } else {
                Empezamos();
            }
        }
        else {
            aniprofe.Play("Enfado");
            anichico.Play("No");
            SonidoFallo.Play();
            Numeroaciertos = 0;
            Naciertos.text = "Aciertos: " + Numeroaciertos.ToString()+"/"+ dificultad.ToString();
        }
    }

    private void Victoria() {
        Verdadero.SetActive(false);
        Falso.SetActive(false);
        Pviñeta.SetActive(false);
        Selecciona.SetActive(false);
        Tablas.SetActive(false);
        SonidoGanar.Play();
        musicafondo.clip = musicasamba;
        musicafondo.volume = 1.0f;
        musicafondo.loop = false;
        musicafondo.Play();
        aniprofe.Play("Samba");
        anichico.Play("Samba2");
        // The screen darkens after 27 seconds, and Volviendo loads Inicio 2 seconds after that.
        Invoke("Oscu", 27f);
    }

    private void Volviendo() {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Inicio");
    }
    private void Oscu() {
        Oscurece.SetActive(true);
        Invoke("Volviendo", 2);
    }
}

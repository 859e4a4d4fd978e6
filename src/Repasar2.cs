/*
 * Recites one multiplication table step by step. Each key press advances the second factor from 1
 * to 10 and then back to 1, shows m1 x m2 = product in Resu with m1 copied from Botones2.m1, and
 * plays the matching clip. Between presses the boy plays random idle animations, at most one per 5
 * seconds.
 */
using UnityEngine;

public class Repasar2 : MonoBehaviour {
    private int m1,
        m2,
        resultado;
    public AudioSource Sonido1;
    public AudioClip[] tabla2;
    public AudioClip[] tabla1;
    public AudioClip[] tabla3;
    public AudioClip[] tabla4;
    public AudioClip[] tabla5;
    public AudioClip[] tabla6;
    public AudioClip[] tabla7;
    public AudioClip[] tabla8;
    public AudioClip[] tabla9;
    public AudioClip[] tabla10;
    private int mm2;
    public Animator anichico;
    public GameObject Resultado;
    public UnityEngine.UI.Text Resu;
    private int alea;
    private bool Chicoanimado;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Values 2–4, 6–9, 11–14 and 16–19, about 15% of frames, request an idle animation.
        alea = Random.Range(0, 100);
        if (alea > 1 && alea < 5) {
            Chicoanimacion("Hablar1");
        } else if (alea > 5 && alea < 10) {
            Chicoanimacion("Hablar2");
        } else if (alea > 10 && alea < 15) {
            Chicoanimacion("Hand");
        } else if (alea > 15 && alea < 20) {
            Chicoanimacion("Head1");
        }
        if (Input.anyKeyDown) {
            Chicoanimacion("Hablar2");
            // m2 starts at 0, so the first press shows factor 1; after 10 it wraps to 1.
            m2 += 1;
            if (m2 > 10) {
                m2 = 1;
            }
            m1 = Botones2.m1;
            resultado = m1 * m2;
            Resu.text = m1.ToString() + "x" + m2.ToString() + "=" + resultado.ToString();
            // Clip arrays hold factor 10 at index 0: 3 x 10 plays tabla3[0], while 3 x 4 plays
            // tabla3[4].
            mm2 = m2;
            if (m2 == 10) {
                mm2 = 0;
            }
            // For m1 outside 1–10 no clip is assigned, and Sonido1 replays its current one.
            if (m1 == 1) {
                Sonido1.clip = tabla1[mm2];
            } else if (m1 == 2) {
                Sonido1.clip = tabla2[mm2];
            } else if (m1 == 3) {
                Sonido1.clip = tabla3[mm2];
            } else if (m1 == 4) {
                Sonido1.clip = tabla4[mm2];
            } else if (m1 == 5) {
                Sonido1.clip = tabla5[mm2];
            } else if (m1 == 6) {
                Sonido1.clip = tabla6[mm2];
            } else if (m1 == 7) {
                Sonido1.clip = tabla7[mm2];
            } else if (m1 == 8) {
                Sonido1.clip = tabla8[mm2];
            } else if (m1 == 9) {
                Sonido1.clip = tabla9[mm2];
            } else if (m1 == 10) {
                Sonido1.clip = tabla10[mm2];
            }
            Sonido1.Play();
        }
    }
    private void ChicoBool() {
        Chicoanimado = false;
    }

    private void Chicoanimacion(string titulo) {
        if (!Chicoanimado ) {
            anichico.Play(titulo);
            Chicoanimado = true;
            Invoke("ChicoBool", 5);
        }
    }
}

/*
 * Plays one of four Animator states on the anichico character at random moments. After a clip
 * starts, a five-second lockout keeps another from starting.
 */
using UnityEngine;

public class Anichico : MonoBehaviour
{
    public Animator anichico;
    int alea;

    bool Chicoanimado=false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Draws 0–99 every frame. Only 2–4, 6–9, 11–14 and 16–19 start a clip, so 0, 1, 5, 10, 15
        // and anything from 20 up leave the character idle.
        alea = Random.Range(0, 100);
        if (alea > 1 && alea < 5)
        {
            Chicoanimacion("Hablar");
        }
        else if (alea > 5 && alea < 10)
        {
            Chicoanimacion("Hablar2");
        }
        else if (alea > 10 && alea < 15)
        {
            Chicoanimacion("Hand");
        }
        else if (alea > 15 && alea < 20)
        {
            Chicoanimacion("Head1");
        }
    }
    void ChicoBool()
    {
        Chicoanimado = false;
    }
    void Chicoanimacion(string titulo)
    {
        if (Chicoanimado == false)
        {
            anichico.Play(titulo);
            
            Chicoanimado = true;
           
            Invoke("ChicoBool", 5.0f);
        }
    }
}

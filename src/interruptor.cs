/*
 * Toggles a rodillo on and off each time the Player enters this trigger, with miInterruptor
 * remembering the current state. Turning on enables the rodillo's animator, sets its velocidad to
 * 6 and starts its looping audio; turning off reverses all three. Each change also plays a clip
 * through the Player's AudioSource and fires two triggers on this object's Animator.
 */
using UnityEngine;

public class interruptor : MonoBehaviour
{
    public bool miInterruptor = false;
    public Animator miAnimadorInt;
    public AudioClip siPorFavor;
    public AudioClip yMePillaAhi;
    public GameObject rodillo;
    public GameObject audioRodillo;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Animator set in the inspector with the one on this GameObject.
        miAnimadorInt = gameObject.GetComponent<Animator>();
    }


    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if(cosaQueChoca.tag == "Player")
        {
            //Si no esta activado, lo activamos
            if(!miInterruptor)
            {
                print("ha entrado en el trigger");
                miInterruptor = true;      
                        

                // The rodillo object must carry a rodillo component; its miAnimador and velocidad
                // are what actually start and stop the movement.
                rodillo.GetComponent<rodillo>().miAnimador.enabled = true;       
                rodillo.GetComponent<rodillo>().velocidad = 6;

                audioRodillo.GetComponent<AudioSource>().Play();
                
                cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(siPorFavor);


                // Two triggers are set together, so the Animator controller must define both names
                // or the unknown one is ignored.
                miAnimadorInt.SetTrigger("interruptorMovimiento");
                miAnimadorInt.SetTrigger("interruptorApretado");
            }
           
            else
            {
                // Stopping sets velocidad back to 0 and disables the animator, rather than
                // pausing, so restarting always resumes at 6.
                miInterruptor = false;                
                rodillo.GetComponent<rodillo>().miAnimador.enabled = false;

                rodillo.GetComponent<rodillo>().velocidad = 0;

                audioRodillo.GetComponent<AudioSource>().Stop();
                cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(yMePillaAhi);


                miAnimadorInt.SetTrigger("interruptorMovimientoInverso");
                miAnimadorInt.SetTrigger("interruptorIdle");
            }
        }
    }

}

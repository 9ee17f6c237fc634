using UnityEngine;

/// <summary>
/// Stops four roller and switch pairs at once when the player enters. Every slot must be assigned,
/// each rodillo object needs a rodillo component and each interruptor object an interruptor
/// component.
/// </summary>
public class desactivaRodillos : MonoBehaviour
{
    //Creamos variables para almacenar los "interruptores" y "rodillos".
    public GameObject interruptor1; 
    public GameObject rodillo1;
    public GameObject interruptor2;
    public GameObject rodillo2;
    public GameObject interruptor3;
    public GameObject rodillo3;
    public GameObject interruptor4;
    public GameObject rodillo4;

    //Método el cual al colisionar con el player, desactiva los rodillos y "Stopea" los sonidos de estos mismos.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        //Compruebo que la tag del objeto con el que se colisiona sea la del player.
        if (cosaQueChoca.tag == "Player")
        {
            print("ha entrado en el desactivarodillos");

            //Desactivo el animador encargado de simular el movimiento de los rodillos.
            rodillo1.GetComponent<rodillo>().miAnimador.enabled = false;
            // All four pairs are handled identically, so a fifth pair means extending every block
            // below.
            rodillo2.GetComponent<rodillo>().miAnimador.enabled = false;
            rodillo3.GetComponent<rodillo>().miAnimador.enabled = false;
            rodillo4.GetComponent<rodillo>().miAnimador.enabled = false;

            //Paramos el giro de los rodillos.
            rodillo1.GetComponent<rodillo>().velocidad = 0;
            rodillo2.GetComponent<rodillo>().velocidad = 0;
            rodillo3.GetComponent<rodillo>().velocidad = 0;
            rodillo4.GetComponent<rodillo>().velocidad = 0;

            //Cambiamos el valor a falso de la variable "miInterruptor" que se encuentran en los "interruptores"
            interruptor1.GetComponent<interruptor>().miInterruptor = false; 
            // Every switch is cleared, whichever of them was on before.
            interruptor2.GetComponent<interruptor>().miInterruptor = false;
            interruptor3.GetComponent<interruptor>().miInterruptor = false;
            interruptor4.GetComponent<interruptor>().miInterruptor = false;

            //Llamamos al método "Stop" para que la música del rodillo deje de sonar.
            interruptor1.GetComponent<interruptor>().audioRodillo.GetComponent<AudioSource>().Stop();
            // Only the AudioSource on each switch's audioRodillo object is stopped.
            interruptor2.GetComponent<interruptor>().audioRodillo.GetComponent<AudioSource>().Stop();
            interruptor3.GetComponent<interruptor>().audioRodillo.GetComponent<AudioSource>().Stop();
            interruptor4.GetComponent<interruptor>().audioRodillo.GetComponent<AudioSource>().Stop();

            //Ejecutamos la animación de los "interruptores".
            interruptor1.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorMovimientoInverso");
            // The reverse movement trigger is set before the idle one so the switch animation can
            // finish in idle.
            interruptor2.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorMovimientoInverso");
            interruptor3.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorMovimientoInverso");
            interruptor4.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorMovimientoInverso");

            //Volvemos a poner la animación de "Idle" para que finalice la animación del propio "interruptor".
            interruptor1.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorIdle");
            // Each entry repeats every step, so entering again redoes all of it.
            interruptor2.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorIdle");
            interruptor3.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorIdle");
            interruptor4.GetComponent<interruptor>().miAnimadorInt.SetTrigger("interruptorIdle");
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class fundidoDos : MonoBehaviour {
    //Creamos una variable pública de tipo Booleana la cual se encargará de activar el efecto de fundido.
    public bool hacerFundidoDos;
    public static fundidoDos instanciaDos;

    private Image imagenFundidoDos;
    /// <summary>
    /// With no default, 0 means fading out starts the frame after full opacity.
    /// </summary>
    public float tiempoEspera;
    private float tFundidoDos;
    /// <summary>
    /// At the default 2 per second, a full fade in from 0 takes half a second.
    /// </summary>
    public float velocidad = 2;

    private void Awake() {
        //Con este método, en el caso que la "instanciaDos" no exista, la "instanciaDos" pasará a ser este objeto.
        if (instanciaDos == null) {
            // This static is separate from fundido's, so both fades can exist at once.
            instanciaDos = this;
        } else if (instanciaDos != this) {
            //Sino, el objeto al que se le haya agregado el script, o sea, "fundidoDos" se destruirá.
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start() {
        imagenFundidoDos = gameObject.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update() {
        //Ejecución en el caso que hacerFundido sea igual a verdadero.
        if (hacerFundidoDos) {
            // MoveTowards stops exactly at 1, so the equality check below is reached.
            if (imagenFundidoDos.color.a < 1) {
                imagenFundidoDos.color = new Color(imagenFundidoDos.color.r,
                imagenFundidoDos.color.g,
                imagenFundidoDos.color.b,
                Mathf.MoveTowards(imagenFundidoDos.color.a, 1, velocidad * Time.deltaTime));
            }
        }

        //Ejecución en el caso que lo hacerFundido sea igual a verdadero.
        if (hacerFundidoDos) {
            //Se comprueba que el valor de la imagen sea igual a 1 (100%), totalmente opaca.
            if (imagenFundidoDos.color.a == 1) {
                //Se termina el fundido de entrada.
                hacerFundidoDos = false;
                // Fading out waits tiempoEspera seconds from this moment.
                tFundidoDos = Time.time;
            }
        }

        //Ejecución en el caso que lo hacerFundido sea falso.
        if (!hacerFundidoDos){
            //Se comprueba que el valor de la imagen sea superior a 0 (0%), totalmente transparente.
            //Se oculta la imagen.
            if (imagenFundidoDos.color.a > 0 && Time.time > tFundidoDos + tiempoEspera){
                imagenFundidoDos.color = new Color(imagenFundidoDos.color.r, 
                                                imagenFundidoDos.color.g, 
                                                imagenFundidoDos.color.b, 
                                                Mathf.MoveTowards(imagenFundidoDos.color.a, 0, velocidad*Time.deltaTime));
            }
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class fundido : MonoBehaviour {
    /// <summary>
    /// Set true to fade in; it clears itself once alpha reaches exactly 1, which MoveTowards
    /// reaches without overshooting.
    /// </summary>
    public bool hacerFundido;
    public static fundido instancia;

    private Image imagenFundido;
    //Creo una variable para almacenar el tiempo en el cuál se ha cargado dicha imagen.
    private float tFundido;
    /// <summary>
    /// Alpha changes by velocidad per second, so at 1 a fade in from 0 takes one second.
    /// </summary>
    public float velocidad = 1;
    /// <summary>
    /// Seconds to stay fully opaque before fading out. Since tFundido starts at 0, an opaque image
    /// at load begins fading after this long.
    /// </summary>
    public float tiempoEspera = 0.5f;

    /// <summary>
    /// Keeps one fundido; any later one destroys its whole GameObject in Awake.
    /// </summary>
    private void Awake() {
        // instancia is static, so it points to the first fundido to wake.
        if (instancia == null) {
            //Con este método, en el caso que la "instancia" sea nula, la "instancia" pasará ser este objeto.
            instancia = this;
        } else if (instancia != this) {
            //Sino, el objeto al que se le haya agregado el script, o sea, "fundido" se destruirá.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Update relies on an Image on this same object, fetched here.
    /// </summary>
    void Start() {
        //Se obtiene el Image.
        imagenFundido = this.gameObject.GetComponent<Image>();
    }

    // Update is called once per frame
    private void Update() {
        //Ejecución en el caso que hacerFundido sea igual a verdadero.
        if(hacerFundido){
            //Se comprueba que el valor de la imagen sea inferior a 1 (100%), totalmente opaca.
            if (imagenFundido.color.a < 1){
                //Se hace visible la imagen.
                imagenFundido.color = new Color(imagenFundido.color.r, 
                                                imagenFundido.color.g, 
                                                imagenFundido.color.b, 
                                                Mathf.MoveTowards(imagenFundido.color.a, 1, velocidad*Time.deltaTime));
            }
        }

        //Ejecución en el caso que lo hacerFundido sea igual a verdadero.
        if (hacerFundido){
            //Se comprueba que el valor de la imagen sea igual a 1 (100%), totalmente opaca.
            if (imagenFundido.color.a == 1){
                //Se termina el fundido de entrada.
                hacerFundido = false; 
                //Se almacena el tiempo actual en el que la imagen está cargando.
                tFundido = Time.time;
            }
        }

        //Ejecución en el caso que lo hacerFundido sea falso.
        if (!hacerFundido){
            //Se comprueba que el valor de la imagen sea superior a 0 (0%), totalmente transparente.
            if (imagenFundido.color.a > 0 && Time.time > tFundido + tiempoEspera){
                //Se oculta la imagen.
                imagenFundido.color = new Color(imagenFundido.color.r, 
                                                imagenFundido.color.g, 
                                                imagenFundido.color.b, 
                                                Mathf.MoveTowards(imagenFundido.color.a, 0, velocidad*Time.deltaTime));
            }
        }
    }
}

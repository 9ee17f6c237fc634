using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helper that, on contact with the player, takes 500 points, shows the coin bag and a thank-you
/// message, and then resets after tiempoRestaurar seconds.
/// </summary>
public class jerryComportamiento : MonoBehaviour
{
    private Animator miAnimador;
    public float salud = 25f;
    private AudioSource miAudio;
    public AudioClip fraseJerry;
    public Calveno DatosJugador;
    public Image barraSalud;
    public Image barraSaludDos;
    public GameObject bolsaMonedas;
    public float tiempoRestaurar;
    public GameObject jerryAgradece500;
    public GameObject jerryAgradece;

    // Start is called before the first frame update
    void Start()
    {
        miAnimador = gameObject.GetComponent<Animator>();
        miAudio = gameObject.GetComponent<AudioSource>();
        // The bar is looked up by name at startup and replaces whatever was assigned in the
        // inspector.
        GameObject canvasJerry = GameObject.Find("CanvasJerry");
        barraSalud = canvasJerry.transform.Find("barraSalud").GetComponent<Image>();
        salud = 25f; // jerry comienza con 25 de salud
        barraSalud.fillAmount = 0.25f;
        bolsaMonedas.SetActive(false); // comienza el script de jery con la bolsa de monedas desactivada
        jerryAgradece500 = GameObject.Find("jerryAgradece500");
        jerryAgradece = GameObject.Find("jerryAgradece");
        // GameObject.Find only returns active objects, so both dialogue objects must be active in
        // the scene when Start runs for these lookups to work.
        jerryAgradece500.SetActive(false);
        jerryAgradece.SetActive(false);
        RestaurarJerry();
    }

    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player") // si la cosaqu echoca (collider del player) toca al tag del player, le llega el player
        {
            bolsaMonedas.SetActive(true); // jerry recibe la bolsa de monedas (el objeto bolsamonedas se activa)
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(fraseJerry); // el audio de jerry dice gracias (audio solo cuando es recibido)
            salud = 100f; // la vida a byblos se le sube a 100 (lo necesita para derribar al jugador pero no te suma velocidad)
            RedibujarBarra(); // (se activa el metodo que muestre la barra de salud con cada golpe del jugador a jerry)
            // Points are taken away without a floor, so they can go below zero.
            jugadorEstado.instacia.puntos -= 500; // jerry le resta 500 monedas al jugador
            DatosJugador.puntuacionJugador -= 500;
            // The check is made after the 500 have been taken away, so 0 or more left means the
            // player had them.
            if (DatosJugador.puntuacionJugador >= 0) // si el jugador sobrepasa las 500 monedas le sale otro dialogo (que dependera si tenia mas o menos de 500)
            {
                jerryAgradece500.SetActive(true);
            }
            else
            { // si no las tenia le saldra el otro dialogo (el otro tiene imagen del jugador triste)
                jerryAgradece.SetActive(true);
            }
            jugadorEstado.instacia.RedibujarMonedas(); // me redibuja el texto para que se actualice en los 500 puntos restados (sino no me lo actualiza)
            // A new contact puts off the reset pending from an earlier one.
            CancelInvoke("RestaurarJerry");
            Invoke("RestaurarJerry", tiempoRestaurar); //despues de un tiempo me pone a la bolsa de monedas invisible y vida a 25 
        }
    }

    public void RedibujarBarra() // es el script y la funcion que acompañan a la barra de salud de byblos, cada vez que me den el valor cambia para restaurar la barra (es dinamica)
    {
        // Bar scale is 100, so 25 health shows as a quarter-full bar.
        barraSalud.fillAmount = salud / 100f;
    }
    private void RestaurarJerry() // función que nos sirve para restaurar la salud de Jerry, y hacer invisible la bolsa de monedas
    {
        bolsaMonedas.SetActive(false);
        salud = 25f;
        barraSalud.fillAmount = 0.25f;
        jerryAgradece500.SetActive(false);
        jerryAgradece.SetActive(false);
    }
}

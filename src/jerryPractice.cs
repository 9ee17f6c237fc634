using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Practice version of jerryComportamiento, without points or dialogue; it only shows the bag and
/// the health bar.
/// </summary>
public class jerryPractice : MonoBehaviour
{
    private Animator miAnimador;
    public float salud = 25f;
    private AudioSource miAudio;
    public AudioClip fraseJerry;
    public Image barraSalud;
    public Image barraSaludDos;
    public GameObject bolsaMonedas;
    public float tiempoRestaurar;

    // Start is called before the first frame update
    void Start()
    {
        miAnimador = gameObject.GetComponent<Animator>();
        miAudio = gameObject.GetComponent<AudioSource>();
        GameObject canvasJerry = GameObject.Find("CanvasJerry");
        // Needs an active object named CanvasJerry with a child barraSalud in the scene, or this
        // throws.
        barraSalud = canvasJerry.transform.Find("barraSalud").GetComponent<Image>();
        salud = 25f; // jerry comienza con 25 de salud
        barraSalud.fillAmount = 0.25f;
        bolsaMonedas.SetActive(false); // comienza el script de jery con la bolsa de monedas desactivada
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
            // A new contact puts off the reset pending from an earlier one.
            CancelInvoke("RestaurarJerry");
            Invoke("RestaurarJerry", tiempoRestaurar); //despues de un tiempo me pone a la bolsa de monedas invisible y vida a 25 
        }
    }

    public void RedibujarBarra() // es el script y la funcion que acompañan a la barra de salud de byblos, cada vez que me den el valor cambia para restaurar la barra (es dinamica)
    {
        barraSalud.fillAmount = salud / 100f;
    }
    private void RestaurarJerry() // función que nos sirve para restaurar la salud de Jerry, y hacer invisible la bolsa de monedas
    {
        bolsaMonedas.SetActive(false);
        salud = 25f;
        barraSalud.fillAmount = 0.25f;
    }
}

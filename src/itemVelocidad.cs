/*
 * Speed pickup: on Player contact it sets the Player's controlJuego2d velocidad to 16, adds 50
 * points and hides itself. Later delayed calls set the speed back to 8 and restore the item.
 */
using UnityEngine;

public class itemVelocidad : MonoBehaviour
{

    public float tiempoReactivar;
    public float tiempoRestaurarVelocidad;
    public AudioClip sonidoPowerUp;
    public Calveno DatosJugador;
    public GameObject jugador;

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoPowerUp);
            // Written as a fixed 16, not scaled from the current value, so stacking pickups does
            // not add up.
            cosaQueChoca.GetComponent<controlJuego2d>().velocidad = 16;
            gameObject.SetActive(false);
            jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 50;
            DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 50;
            jugadorEstado.instacia.RedibujarMonedas();

            Invoke("RestaurarVelocidad", tiempoRestaurarVelocidad);

            Invoke("RestaurarItem", tiempoReactivar);
        }
    }

    void RestaurarVelocidad()
    {
        // The restore looks the player up by the object name "jugador", not the collider that
        // touched the item, and sets a fixed 8 rather than the earlier value.
        jugador = GameObject.Find("jugador");
        jugador.GetComponent<controlJuego2d>().velocidad = 8;
    }

    void RestaurarItem()
    {
        gameObject.SetActive(true);
    }
}

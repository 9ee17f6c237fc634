/*
 * Pickup that, on Player contact, plays a sound, adds 50 points and resets jugadorEstado's tiempo
 * to its tiempoStart value before calling PowerUp. It then hides and reappears after
 * tiempoReactivar seconds.
 */
using UnityEngine;

public class itemReloj : MonoBehaviour {

    public float tiempoReactivar;
    public AudioClip sonidoPowerUp;
    public Calveno DatosJugador;

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoPowerUp);
           

            jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 50;
            DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 50;
            jugadorEstado.instacia.RedibujarMonedas();

            // tiempo is set back to its starting value, not increased by a fixed amount.
            jugadorEstado.instacia.tiempo = jugadorEstado.instacia.tiempoStart;
            jugadorEstado.instacia.PowerUp();
            gameObject.SetActive(false);

            Invoke("RestaurarItem", tiempoReactivar);
        }
    }

    void RestaurarItem()
    {
        gameObject.SetActive(true);
    }
}

/*
 * Same pickup behaviour as itemEscudoFuerza, but it drives a separate shield object named
 * "escudoFuerzaDos" while sharing the same jugadorEstado.escudoDeFuerza flag. On Player contact it
 * shows the shield, adds 50 points, refills health to 100 and hides itself. Delayed calls then
 * turn the shield off and restore the item.
 */
using UnityEngine;

public class itemEscudoFuerzaDos : MonoBehaviour {

    public GameObject escudoFuerzaDos;
    public float tiempoReactivarItem;
    public float tiempoDesactivacionEscudo;
    public AudioClip sonidoPowerUp;
    public Calveno DatosJugador;

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            // Found by name at pickup time; the shield object must exist and be active, which
            // holds because only its collider and renderer are toggled.
            escudoFuerzaDos = GameObject.Find("escudoFuerzaDos");
            escudoFuerzaDos.GetComponent<CircleCollider2D>().enabled = true;
            escudoFuerzaDos.GetComponent<SpriteRenderer>().enabled = true;

            // Both jugadorEstado.instacia.puntos and the Calveno asset get the same 50, which
            // keeps them in step.
            jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 50;
            DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 50;
            jugadorEstado.instacia.RedibujarMonedas();

            // Only raises health: a value of 100 or more leaves both health and the bar as they
            // are.
            if (jugadorEstado.instacia.salud < 100)
            {
                jugadorEstado.instacia.salud = 100;
                jugadorEstado.instacia.RedibujarBarra();
            }

            jugadorEstado.instacia.escudoDeFuerza = true;
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoPowerUp);
            gameObject.SetActive(false);

            Invoke("DesactivarEscudo", tiempoDesactivacionEscudo);

            Invoke("RestaurarItem", tiempoReactivarItem);
        }
    }

    /// <summary>
    /// escudoDeFuerza is the same flag itemEscudoFuerza writes, so this expiry clears it for both
    /// shield items.
    /// </summary>
    void DesactivarEscudo()
    {
        escudoFuerzaDos.GetComponent<CircleCollider2D>().enabled = false;
        escudoFuerzaDos.GetComponent<SpriteRenderer>().enabled = false;
        jugadorEstado.instacia.escudoDeFuerza = false;

    }

    /// <summary>
    /// Brings the pickup back after tiempoReactivarItem, measured from the moment it was taken.
    /// </summary>
    void RestaurarItem()
    {
        gameObject.SetActive(true);
    }
}

/*
 * Pickup that, when touched by the Player, turns on a shield object's collider and sprite, adds 50
 * points, refills health to 100 and sets jugadorEstado's escudoDeFuerza flag. The item then hides
 * itself. Two delayed calls later turn the shield off and bring the item back, after separate
 * configurable times.
 */
using UnityEngine;

public class itemEscudoFuerza : MonoBehaviour {

    public GameObject escudoFuerza;
    public float tiempoReactivarItem;
    public float tiempoDesactivacionEscudo;
    public AudioClip sonidoPowerUp;
    public Calveno DatosJugador;

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            // The shield is shown and hidden by enabling its components, not by SetActive, so its
            // GameObject stays active; GameObject.Find only finds active objects by name.
            escudoFuerza = GameObject.Find("escudoFuerza");
            escudoFuerza.GetComponent<CircleCollider2D>().enabled = true;
            escudoFuerza.GetComponent<SpriteRenderer>().enabled = true;

            // Both jugadorEstado.instacia.puntos and the Calveno asset get the same 50, which
            // keeps them in step.
            jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 50;
            DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 50;
            jugadorEstado.instacia.RedibujarMonedas();

            // Health is only raised, never lowered: at 100 or above this block is skipped and the
            // bar is not redrawn.
            if (jugadorEstado.instacia.salud < 100)
            {
                jugadorEstado.instacia.salud = 100;
                jugadorEstado.instacia.RedibujarBarra();
            }

            jugadorEstado.instacia.escudoDeFuerza = true;
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoPowerUp);
            // The scheduled calls below turn the shield off and bring this item back while it is
            // hidden.
            gameObject.SetActive(false);

            Invoke("DesactivarEscudo", tiempoDesactivacionEscudo);

            Invoke("RestaurarItem", tiempoReactivarItem);
        }
    }

    /// <summary>
    /// Clears both the visuals and the shared escudoDeFuerza flag, which other code reads.
    /// </summary>
    void DesactivarEscudo()
    {
        escudoFuerza.GetComponent<CircleCollider2D>().enabled = false;
        escudoFuerza.GetComponent<SpriteRenderer>().enabled = false;
        jugadorEstado.instacia.escudoDeFuerza = false;

    }

    void RestaurarItem()
    {
        gameObject.SetActive(true);
    }
}

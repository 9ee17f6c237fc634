/*
 * Collectible that moves toward the Player every frame and, on contact, applies a coin or health
 * effect before destroying itself. Coins add 50 points; health adds 25 health, capped at 100, plus
 * 10 points. Points go to both jugadorEstado and the shared Calveno asset, and the matching UI is
 * redrawn.
 */
using UnityEngine;

public class items : MonoBehaviour
{
    public enum tipoItem { salud, moneda}

    public float speed;
    private Transform target;
    public tipoItem itemActual;

    public AudioClip sonidoMoneda;
    public AudioClip sonidoSalud;
    public Calveno DatosJugador;

    // Use this for initialization
    void Start()
    {
        // An object tagged "Player" must exist when Start runs, or the lookup throws.
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update () {
        // MoveTowards never overshoots, so the item closes in at speed units per second and stops
        // on the target's position.
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
	}
    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        print(cosaQueChoca.gameObject);
        if (cosaQueChoca.tag == "Player")
        {
            // The enum has two values, so anything that is not moneda takes the health branch.
            if (itemActual == tipoItem.moneda)
            {
                cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoMoneda);
                jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 50;
                DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 50;
                jugadorEstado.instacia.RedibujarMonedas();
            }
            else
            {
                cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoSalud);
                // Health is added before clamping: 90 becomes 115, then the check below brings it
                // back to 100.
                jugadorEstado.instacia.salud = jugadorEstado.instacia.salud + 25;
                jugadorEstado.instacia.puntos = jugadorEstado.instacia.puntos + 10;
                DatosJugador.puntuacionJugador = DatosJugador.puntuacionJugador + 10;
                jugadorEstado.instacia.RedibujarMonedas();

                if (jugadorEstado.instacia.salud > 100)
                {
                    jugadorEstado.instacia.salud = 100;
                }

                jugadorEstado.instacia.RedibujarBarra();
            }

            // Both pickup kinds are destroyed here; only Player contact gets this far.
            Destroy(gameObject);
        }
    }
}

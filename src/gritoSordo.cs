/*
 * Moves a projectile along its local right axis, with a speed picked each frame from
 * jugadorEstado's score, and damages the Player on contact. Any trigger it touches ends it: it
 * drops its collider and first child, spawns an impact particle effect, and is destroyed 0.6
 * seconds later. It is also destroyed once no camera renders it, or after 10 seconds at most.
 */
using UnityEngine;

public class gritoSordo : MonoBehaviour
{
    public float velocidad;
    public int damage = 20;
    public GameObject particulasImpacto;
    public int fuerzaEmpuje;
    private Rigidbody2D miRigidbody;


    void Start()
    {
        miRigidbody = gameObject.GetComponent<Rigidbody2D>();

        // This timed destroy is the upper bound on lifetime if neither a hit nor going off-screen
        // removes it first.
        Destroy(gameObject, 10);
    }

    void Update()
    {
        // Translate works in local space, so the projectile travels along its own right axis as
        // rotated at spawn, at velocidad units per second.
        transform.Translate(Vector3.right * velocidad * Time.deltaTime);
        // The score bands are disjoint, so at most one branch sets the speed; below 1000 points
        // the inspector value stays. Example: puntos 4500 falls in 4000–4999, giving 7.5; 14000
        // and above stay at 10.
        if (jugadorEstado.instacia.puntos >= 1000 && jugadorEstado.instacia.puntos < 2000)
        {
            velocidad = 5.5f;
        }
        if (jugadorEstado.instacia.puntos >= 2000 && jugadorEstado.instacia.puntos < 3000)
        {
            velocidad = 7f;
        }
        if (jugadorEstado.instacia.puntos >= 3000 && jugadorEstado.instacia.puntos < 4000)
        {
            velocidad = 7.25f;
        }
        if (jugadorEstado.instacia.puntos >= 4000 && jugadorEstado.instacia.puntos < 5000)
        {
            velocidad = 7.5f;
        }
        if (jugadorEstado.instacia.puntos >= 5000 && jugadorEstado.instacia.puntos < 6000)
        {
            velocidad = 7.75f;
        }
        if (jugadorEstado.instacia.puntos >= 6000 && jugadorEstado.instacia.puntos < 7000)
        {
            velocidad = 8f;
        }
        if (jugadorEstado.instacia.puntos >= 7000 && jugadorEstado.instacia.puntos < 8000)
        {
            velocidad = 8.25f;
        }
        if (jugadorEstado.instacia.puntos >= 8000 && jugadorEstado.instacia.puntos < 9000)
        {
            velocidad = 8.5f;
        }
        if (jugadorEstado.instacia.puntos >= 9000 && jugadorEstado.instacia.puntos < 10000)
        {
            velocidad = 8.75f;
        }
        if (jugadorEstado.instacia.puntos >= 10000 && jugadorEstado.instacia.puntos < 11000)
        {
            velocidad = 9f;
        }
        if (jugadorEstado.instacia.puntos >= 11000 && jugadorEstado.instacia.puntos < 12000)
        {
            velocidad = 9.25f;
        }
        if (jugadorEstado.instacia.puntos >= 12000 && jugadorEstado.instacia.puntos < 13000)
        {
            velocidad = 9.5f;
        }
        if (jugadorEstado.instacia.puntos >= 13000 && jugadorEstado.instacia.puntos < 14000)
        {
            velocidad = 9.75f;
        }
        if (jugadorEstado.instacia.puntos >= 14000)
        {
            velocidad = 10f;
        }
    }

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            jugadorEstado.instacia.RecibeDamage(damage);           
        }
        // This runs for every trigger contact, not only the Player, so scenery triggers also end
        // the projectile; only the Player takes damage.
        DestruirObjeto();
        GameObject particulas;
        // The particles are a separate object, so they keep playing after this projectile is
        // destroyed.
        particulas = Instantiate(particulasImpacto, transform.position, transform.rotation);
        particulas.GetComponent<ParticleSystem>().Play();
    }

    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

    void DestruirObjeto()
    {
        // Removing the collider first stops further trigger hits during the 0.6 seconds before the
        // object itself is destroyed.
        Destroy(gameObject.GetComponent<CircleCollider2D>());
        Destroy(transform.GetChild(0).gameObject);
        velocidad = 0;
        Destroy(gameObject, 0.6f);
    }
}

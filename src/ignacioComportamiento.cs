using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ranged enemy that chases, holds or backs off from the player, stops to fire while the player is
/// in its sight cone, and gets faster as the player's points rise.
/// </summary>
public class ignacioComportamiento : MonoBehaviour
{
    public int saludStart = 100;
    public float speed;
    float speedStart;
    Transform target;
    float salud;
    Animator miAnimador;
    GameObject jugador;
    AudioSource miAudio;
    public AudioClip sonidoDamage;
    public AudioClip sonidoAtaque;
    public LayerMask mascara;
    Transform disparador;
    public GameObject prefabDisparo;
    public GameObject canvasIgnatius;
    public int damage = 100;
    public float ratioDisparo = 5f;
    private float tUltimoDisparo;
    public bool puedoDisparar;
    public GameObject itemSalud;
    public GameObject itemMoneda;
    public float porcentajeSoltar = 0.4f;
    public float porcentajeMoneda = 0.8f;
    public GameObject destructorEnemigos;
    public int misPuntos;
    public Calveno DatosJugador;
    public Image barraSalud;

    //chaser
    public float parandoDistancia;
    public float retiradaDistancia;

    // Start is called before the first frame update
    void Start()
    {
        salud = saludStart;
        speedStart = speed;
        miAnimador = gameObject.GetComponent<Animator>();
        miAudio = gameObject.GetComponent<AudioSource>();
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        jugador = jugadorEstado.instacia.gameObject;
        disparador = transform.Find("disparador");
    }

    // Update is called once per frame
    void Update()
    {
        ComprobacionRayo();

        if (jugadorEstado.instacia.escudoDeFuerza == true) // si el jugador tiene el escudo de fuerza activo, ignacio le ira persiguiendo
        {
            speed = 5f; // velocidad del ignacioMod
            transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);

        }
        else // si el jugador NO tiene el escudo de fuerza activo
        {
            // Three bands by distance: farther than parandoDistancia it closes in, between
            // retiradaDistancia and parandoDistancia it holds still, closer than retiradaDistancia
            // it backs away. A distance exactly equal to either bound matches no branch, so
            // nothing moves that frame.
            if (Vector2.Distance(transform.position, target.position) > parandoDistancia) // si la distancia entre ignacio y el jugador es mayor a la parandoDistancia, ignacio perseguira al jugador
            {
                transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            }
            else if (Vector2.Distance(transform.position, target.position) < parandoDistancia && Vector2.Distance(transform.position, target.position) > retiradaDistancia)
            {
                transform.position = transform.position; // ignacio se quedara en sitio aleatorio hasta que el jugador se aleje
            }
            else if (Vector2.Distance(transform.position, target.position) < retiradaDistancia)
            {
                // A negative max step makes MoveTowards move away from the target, so this backs
                // off at the current speed.
                transform.position = Vector2.MoveTowards(transform.position, target.position, -speed * Time.deltaTime);
            }
        }


        // With ratioDisparo 5 and a shot at t=10, the next one can only start after t=15; the time
        // is stamped here when the coroutine starts, not when the projectile spawns 0.7 s later.
        if (puedoDisparar == true && Time.time > tUltimoDisparo + ratioDisparo) // el rayo no esta en la mascara, eso hace que tenga que tenga que tener ya una posicion cerca, luego sino la suelto al inicio
        {
            miAnimador.SetTrigger("ataque");
            StartCoroutine("Disparar");
            tUltimoDisparo = Time.time;
        }


        // Speed by score: 1000 to 1999 gives 4.5, 2000 to 2999 gives 6, and each further 1000 adds
        // 0.25, up to 9 from 14000 on. Below 1000 it is the speed given at start.
        speed = speedStart;
        if (jugadorEstado.instacia.puntos >= 1000 && jugadorEstado.instacia.puntos < 2000) // si tiene o supera los x puntos la velocidad es la X
        {
            // velocidad 4.5
            speed = 4.5f;
        }
        if (jugadorEstado.instacia.puntos >= 2000 && jugadorEstado.instacia.puntos < 3000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 6f;
        }
        if (jugadorEstado.instacia.puntos >= 3000 && jugadorEstado.instacia.puntos < 4000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 6.25f;
        }
        if (jugadorEstado.instacia.puntos >= 4000 && jugadorEstado.instacia.puntos < 5000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 6.5f;
        }
        if (jugadorEstado.instacia.puntos >= 5000 && jugadorEstado.instacia.puntos < 6000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 6.75f;
        }
        if (jugadorEstado.instacia.puntos >= 6000 && jugadorEstado.instacia.puntos < 7000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 7f;
        }
        if (jugadorEstado.instacia.puntos >= 7000 && jugadorEstado.instacia.puntos < 8000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 7.25f;
        }
        if (jugadorEstado.instacia.puntos >= 8000 && jugadorEstado.instacia.puntos < 9000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 7.5f;
        }
        if (jugadorEstado.instacia.puntos >= 9000 && jugadorEstado.instacia.puntos < 10000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 7.75f;
        }
        if (jugadorEstado.instacia.puntos >= 10000 && jugadorEstado.instacia.puntos < 11000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 8f;
        }
        if (jugadorEstado.instacia.puntos >= 11000 && jugadorEstado.instacia.puntos < 12000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 8.25f;
        }
        if (jugadorEstado.instacia.puntos >= 12000 && jugadorEstado.instacia.puntos < 13000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 8.5f;
        }
        if (jugadorEstado.instacia.puntos >= 13000 && jugadorEstado.instacia.puntos < 14000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 8.75f;
        }
        if (jugadorEstado.instacia.puntos >= 14000) // si tiene o supera los x puntos la velocidad es la X
        {
            speed = 9f;
        }

        if (puedoDisparar == true) // si ignatiusMod esta en rango (del jugador) debera pararse y disparar
        {
            // After the score table, so firing stops it whatever the points.
            speed = 0f;
        }

        // control de giro
        if (transform.position.x > jugador.transform.position.x + 2f) // si la posicion de ignacio esta por delante del jugador (en el eje x), ignacio mirara a la izq (movimiento con respecto al jugador)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
            // The canvas is set back to no rotation in both branches so the health bar is not
            // mirrored along with the body.
            canvasIgnatius.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        else if (transform.position.x < jugador.transform.position.x - 2f) // si la posicion de ignacio esta por detras del jugador (en el eje x), ignacio mirara a la dcha (movimiento con respecto al jugador)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            canvasIgnatius.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
    }

    /// <summary>
    /// The 0.7 s wait lets the attack animation play before the shot; aim is taken after the wait,
    /// so it points at where the player is then.
    /// </summary>
    IEnumerator Disparar() // muestra el disparo 
    {
        yield return new WaitForSeconds(0.7f);
        // rotacion del disparador para que alteraria al cambiar de distancia el jugador
        // hace que ese disparador rote en base a la posicion del jugador constantemente
        disparador.rotation = Quaternion.FromToRotation(disparador.right, jugador.transform.position - disparador.position) * disparador.rotation;
        miAudio.PlayOneShot(sonidoAtaque);

        Instantiate(prefabDisparo, disparador.position, disparador.rotation);
    }

    /// <summary>
    /// puedoDisparar is true only when the ray's first hit is tagged Player; a wall in the way
    /// clears it.
    /// </summary>
    void ComprobacionRayo() // comprueba el raycast que lanza
    {
        RaycastHit2D hit = Physics2D.Raycast(disparador.position, jugador.transform.position - disparador.position); // el hit del diparador hacia la posicion del jugador raycast
        // (de donde va a salir el rayo, direccion)
        if (hit.transform.tag == "Player")
        {
            float distancia = hit.distance;
            // con lo comentado te da la distancia que emite hasta el jugador
            //para saber su vision en base a la rotacion de la espada

            float angulo = Vector3.Angle(jugador.transform.position - disparador.position, Vector3.down); // la funcion que devuelve el angulo entre los vectores que reciba

            Debug.DrawRay(transform.position, Vector3.down * 10, Color.red); // rayo rojo (menu rapido para mirar la direccion)
            Debug.DrawRay(disparador.position, (jugador.transform.position - disparador.position) * 10, Color.blue); // rayo azul (menu rapido para mirar la direccion)


            // Sight range is 25 units along the ray.
            if (distancia < 25f) // distancia con la que ve (con el menu rapido, igual que la distancia de la escoba (arriba))
            {
                if (angulo > 10 && angulo < 60) // el angulo es de 50 (con inicio en 10, el fin seria 60) ya que estos son los angulos donde se puede observar con el menu rapido (rayo azul)
                {
                    puedoDisparar = true;
                }
                else
                {
                    puedoDisparar = false;
                }
            }
            else
            {
                puedoDisparar = false;
            }
        }
        else
        {
            puedoDisparar = false;
        }
    }
    // función que le afecta la cantidad de daño que le pasemos
    public void RecibeDamage(int damage)
    {
        miAnimador.SetTrigger("damage"); // si me da, mostrara la animacion de daño
        // si tiene menos de 0 de salud, que no se ejecute lo siguiente (return)
        if (salud < 0)
        {
            return;
        }

        // le restamos a la salud el daño que me llega
        salud -= damage;

        // Both operands are converted to float, so 60 health out of 100 fills 0.6 of the bar
        // instead of being cut to zero by integer division.
        barraSalud.fillAmount = salud / saludStart; // me crea la barra de salud ya que no va en porcentaje
        // Each hit gives 5 points and killing one gives 10 more, so a kill with saludStart 100 and
        // damage 100 is worth 15 points.
        jugadorEstado.instacia.puntos += 5; // suma de monedas al jugador cada vez que golpea a un enemigo
        DatosJugador.puntuacionJugador += 5;
        jugadorEstado.instacia.RedibujarMonedas(); // me suba el score de monedas a cada golpe que le demos porque solo se suma cuando la mato
        miAudio.PlayOneShot(sonidoDamage);



        // si la salud es menor o igual a 0, que me ejecute la muerte de la enemiga
        if (salud < 1f)
        {
            Muerte();
        }
    }

    public void Muerte() // se ejecuta la muerte del enemigo
    {
        miAnimador.SetTrigger("muerto"); // ejecuta la anim de muerto
        jugadorEstado.instacia.puntos += 10; // suma de monedas al jugador cada vez que matas al enemigo
        DatosJugador.puntuacionJugador += 10;
        jugadorEstado.instacia.RedibujarMonedas();
        // Removing this script first stops Update and more damage; code after it in this call
        // still runs, since Destroy takes effect at the end of the frame.
        Destroy(this); // cuando muera no va a poder volver a reproducirse su script 
        Destroy(gameObject.GetComponent<Collider2D>()); // cuando muera no va a tener collider y cuando cae desde la capa de arriba, la comida cae antes si no tuviera collider
        // With the collider gone, this upward impulse sends the body up and then it falls through
        // the level.
        gameObject.GetComponent<Rigidbody2D>().AddForce(Vector3.up * 15f, ForceMode2D.Impulse); //cuando muera, la enemiga subira y en el borde se girará y caera

        if (gameObject.GetComponent<ignacioComportamiento>()) // si la enemiga posee el script de puntos
        {
            Destroy(gameObject.GetComponent<ignacioComportamiento>());
        }

        // The 1.15 s delay leaves time for the death animation.
        Destroy(gameObject, 1.15f); // destruimos el objeto de la enemiga despues de cierta cantidad de tiempo (para que ejecute la anim)
        SoltarItem();
    }

    void SoltarItem() // soltar un item 
    {
        // With porcentajeSoltar 0.4 and porcentajeMoneda 0.8, a kill drops a coin 32% of the time,
        // health 8% of the time, and nothing 60% of the time.
        if (Random.value < porcentajeSoltar) // si el random es menor a porcentajeSoltar (opcional) pasa a ejecutar el siguiente codigo de If
        {
            if (Random.value < porcentajeMoneda)
            {
                Instantiate(itemMoneda, transform.position, transform.rotation);
            }
            else
            {
                Instantiate(itemSalud, transform.position, transform.rotation);
            }
        }

    }

}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shooting-only variant that uses the same sight check and fire rate as ignacioComportamiento.
/// </summary>
public class ignatiusDisparo : MonoBehaviour
{
    Transform disparador;
    public GameObject prefabDisparo;
    public float ratioDisparo = 5f;
    private float tUltimoDisparo;
    Animator miAnimador;
    GameObject jugador;
    public bool puedoDisparar;

    public float velocidadMovimiento = 1f;


    // Start is called before the first frame update
    void Start()
    {
        disparador = transform.Find("disparador");
        miAnimador = gameObject.GetComponent<Animator>();
        jugador = jugadorEstado.instacia.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        ComprobacionRayo();
        // ignatius ataca solo si el jugador esta cerca osea si esta en rayo y el tiempo es mayor de lo marcado en la escopeta
        if (puedoDisparar == true && Time.time > tUltimoDisparo + ratioDisparo) // el rayo no esta en la mascara, eso hace que tenga que tenga que tener ya una posicion cerca, luego sino la suelto al inicio
        {
            miAnimador.SetTrigger("ataque");
            StartCoroutine("Disparar");
            tUltimoDisparo = Time.time;
        }

        // si el rayo toca al jugador, disparador le lanza el objeto que posee (solo cuando le toca el rayo del jugador)
        if (puedoDisparar == true)
        {
            // velocidadMovimiento is only written here, to 0 while firing and to 4 otherwise; this
            // script never reads it.
            velocidadMovimiento = 0f;

        }
        else
        {
            velocidadMovimiento = 4f;

        }
        // control de giro
        if (transform.position.x > jugador.transform.position.x + 4f) // si la posicion de ignatius esta por detras del jugador y se sumase 4 giraria hacia la dcha para mirar a la misma
        {
            transform.rotation = Quaternion.Euler(0, 0, 0); // rotacion hacia la izq
        }
        else if (transform.position.x < jugador.transform.position.x - 4f) // si le toman los valores del jugador y se le resta 4 gira la cabeza de ignatius a la izq para mirar a la dcha
        {
            transform.rotation = Quaternion.Euler(0, 180, 0); // rotacion hacia la dcha
        }
    }

    IEnumerator Disparar() // muestra el disparo 
    {
        // Waits 0.7 s, so the shot comes out after the attack animation has started.
        yield return new WaitForSeconds(0.7f);
        // rotacion del disparador para que seguiría al jugador
        // hace que ese disparador rote en base a la posicion del jugador constantemente
        disparador.rotation = Quaternion.FromToRotation(disparador.right, jugador.transform.position - disparador.position) * disparador.rotation;

        // la bola de fuego mira de forma constante (en el eje X) al jugador simulando su trayectoria mediante la previa rotacion
        Instantiate(prefabDisparo, disparador.position, disparador.rotation);
    }

    /// <summary>
    /// Same sight rule as ignacioComportamiento: the first hit must be the player, within 25 units,
    /// and 10 to 60 degrees from straight down.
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

}

using UnityEngine;

public class enemigoEstado : MonoBehaviour {

    private Animator miAnimador;
    private AudioSource miAudio;
    public AudioClip sonidoDamage;
    public GameObject itemSalud;
    public GameObject itemMoneda;
    public int salud = 100;
    public int damage = 100;
    public float porcentajeSoltar = 0.4f;
    public float porcentajeMoneda = 0.8f;


    void Start()
    { // Start is called before the first frame update

        miAnimador = gameObject.GetComponent<Animator>();
        miAudio = gameObject.GetComponent<AudioSource>();
    }

    public void RecibeDamage(int damage)
    {
        // The damage trigger plays even on an enemy whose salud is already below 0.
        miAnimador.SetTrigger("damage");
        if (salud < 0) //nos salimos si esta muerto para no entrar por la condición de Muerte
        {
            return;
        }

        salud -= damage;
        miAudio.PlayOneShot(sonidoDamage);

        if (salud < 1)
        {
            Muerte();
        }
    }

    void Muerte()
    {
        miAnimador.SetTrigger("muerto");
        // Destroy is deferred to the end of the frame, so the rest of Muerte, including
        // SoltarItem, still runs.
        Destroy(this); //destruye el script para no saber que le damos 
        Destroy(gameObject.GetComponent<Collider2D>()); //destruye la colisión para no recibir damage 
        gameObject.GetComponent<Rigidbody2D>().AddForce(Vector3.up * 400, ForceMode2D.Impulse); //le damos un impulso hacia arriba y se cae fuera de la pantalla
        // When present, ignatiusScript is removed along with this script.
        if (gameObject.GetComponent<ignatiusScript>())
        { //si tiene también el script de ignatius lo destruye
            Destroy(gameObject.GetComponent<ignatiusScript>());
        }

        Destroy(this.gameObject, 1.15f);
        SoltarItem();
    }

    void SoltarItem()
    {
        // With the defaults 0.4 and 0.8, a coin drops 32% of the time, health 8%, and nothing 60%.
        if (Random.value < porcentajeSoltar)
        {//le hemos puesto una probabilidad con Random.value y si es menor que le porcentaje que hemos que hemos programado de 0 a 1 nos suelta y ningún item
            if (Random.value < porcentajeMoneda)
            { //nuevo Random moneda
                Instantiate(itemMoneda, transform.position, transform.rotation); //que se instancia en la muerte del objeto
            }
            else {
                Instantiate(itemSalud, transform.position, transform.rotation); //que se instancia en la muerte del objeto

            }

        }
    }
}

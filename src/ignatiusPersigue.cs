using UnityEngine;

public class ignatiusPersigue : MonoBehaviour {

    //seguimiento al player por parte del ignatius
    public float speed; //velocidad agregada en el inspector
    private Transform target; //objetivo que vamos a seguir que es el player

    void Start()
    { //buscamos en el primer frame el objeto que etiquetamos que es el player
        // The target is found once and never re-fetched; this throws if no object is tagged
        // "Player".
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>(); //nos busca primero el objeto por me tag y después el transform del jugador
    }

    void Update() {
        // MoveTowards never overshoots: each frame moves at most speed * deltaTime, for example 3
        // * 0.02 = 0.06 units.
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
    }
}

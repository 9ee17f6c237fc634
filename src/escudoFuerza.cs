using UnityEngine;

public class escudoFuerza : MonoBehaviour {
    public int damage;
    public float fuerzaEmpuje;

    //Método el cual deshabilita los componentes que contiene el "escudoDeFuerza", que son un "CircleCollider2D" y un SpriteRenderer.
    void Start() {
        // The shield starts hidden and cannot collide until something enables both components.
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = false;

        //Paso a False el valor de la variable ubicada en el "gestorEstado" para indicar que el escudoDeFuerza ya no está activo.
        jugadorEstado.instacia.escudoDeFuerza = false;
    }

    //Método el cual cuando hay una colisión entre el "escudoDeFuerza" y los enemigos "ignacio" y "tioLaVara", les empuja, les hace daño (RecibeDamage) y las deshabilita los componentes "CapsuleCollider2D" y "Rigidbody2D".
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        if (cosaQueChoca.tag == "enemigo") {
            // Enemies tagged enemigo need a child named ignatiusDania with a CapsuleCollider2D,
            // plus a Rigidbody2D and ignacioComportamiento.
            cosaQueChoca.transform.Find("ignatiusDania").GetComponent<CapsuleCollider2D>().enabled = false;
            // Velocity is zeroed before the impulse so the upward push is the same whatever the
            // enemy was doing.
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;

            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
            cosaQueChoca.gameObject.GetComponent<ignacioComportamiento>().RecibeDamage(damage);

        }

        // enemigoDos keeps its colliders and only gets the push and the damage.
        if (cosaQueChoca.tag == "enemigoDos") {
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;

            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
            cosaQueChoca.gameObject.GetComponent<tioLaVaraComportamiento>().RecibeDamage(damage);
        }
    }
}

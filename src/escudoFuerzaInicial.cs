using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class escudoFuerzaInicial : MonoBehaviour {
    public int damage;
    public float fuerzaEmpuje;

    //Método que nos ejecuta la corrutina "DeshabilitarComponentes".
    void Start() {
        // The first run shows the shield after 2.5 s and hides it 5 s later.
        StartCoroutine("DeshabilitarComponentes");
    }

    //Método que nos ejecutará la corrutina cuando la booleana del "gestorEstado" sea verdadera.
    void Update() {
        // The flag is cleared as the run starts, so each time it is set starts one run.
        if (jugadorEstado.instacia.escudoDeFuerzaInicial) {
            jugadorEstado.instacia.escudoDeFuerzaInicial = false;
            StartCoroutine("DeshabilitarComponentes");
        }
    }

    //Método el cual nos activa o desactiva los componentes del "escudoDeFuerza", en este caso es un "CircleCollider2D" y un "SpriteRenderer"; según pasen los segundos.
    IEnumerator DeshabilitarComponentes() {
        // Each run: hidden 2.5 s, visible 5 s, then hidden again and the flag cleared.
        yield return new WaitForSeconds(2.5f);
        this.gameObject.GetComponent<CircleCollider2D>().enabled = true;
        this.gameObject.GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(5);
        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
        this.gameObject.GetComponent<SpriteRenderer>().enabled = false;

        //Paso a False el valor de la variable ubicada en el "gestorEstado" para indicar que el escudoDeFuerza ya no está activo.
        jugadorEstado.instacia.escudoDeFuerzaInicial = false;
    }

    //Método el cual cuando hay una colisión entre el "escudoDeFuerza" y los enemigos "ignacio" y "tioLaVara", les empuja, les hace daño (RecibeDamage) y las deshabilita los componentes "CapsuleCollider2D" y "Rigidbody2D".
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        // Same push and damage as escudoFuerza, but damage and fuerzaEmpuje are set separately on
        // this component.
        if (cosaQueChoca.tag == "enemigo") {
            cosaQueChoca.transform.Find("ignatiusDania").GetComponent<CapsuleCollider2D>().enabled = false;
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;

            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
            cosaQueChoca.gameObject.GetComponent<ignacioComportamiento>().RecibeDamage(damage);
  
        }

        if (cosaQueChoca.tag == "enemigoDos") {
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;

            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
            cosaQueChoca.gameObject.GetComponent<tioLaVaraComportamiento>().RecibeDamage(damage);
        }
    }
}

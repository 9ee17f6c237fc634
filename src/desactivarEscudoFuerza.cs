using UnityEngine;

public class desactivarEscudoFuerza : MonoBehaviour {
    public float tiempoDesactivar;
    public GameObject escudoFuerza;
    private CircleCollider2D miCollider;

    private void Start() {
        miCollider = gameObject.GetComponent<CircleCollider2D>();
    }

    //Método el cual al cabo de un tiempo, desactiva el componente "CircleCollider2D"
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        if (cosaQueChoca.tag == "itemEscudoFuerza") {
            // Only the itemEscudoFuerza tag schedules the switch-off; each touch schedules
            // another.
            Invoke("DesactivarItem", tiempoDesactivar);
        }
    }

    //Método el cual cambia el valor a falso del "CircleCollider2D"
    private void DesactivarItem() {
        // The shield object turns off tiempoDesactivar seconds after the touch.
        escudoFuerza.SetActive(false);
        miCollider.enabled = false;
    }
}

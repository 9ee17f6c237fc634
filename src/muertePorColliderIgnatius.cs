using UnityEngine;

public class muertePorColliderIgnatius : MonoBehaviour {

    /// <summary>
    /// Removes its own object 0.05 s after touching a collider tagged "gestionIgnatius".
    /// </summary>
    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "gestionIgnatius")
        { //lo que hemos creado anteriormente de unity y los Ele's de ignatius que tienen nombre gestionIgnatius
            Destroy(this.gameObject, 0.05f); //si choca destruye todo
        }
    }
}

using UnityEngine;

public class cestaMurosInvisiblesPlayer : MonoBehaviour {
    public float tiempoOcultar;
    public float tiempoMostrar;

    //Método el cual hará visible la "cesta" de muros, siempre y cuando el player colisione con ella.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        if (cosaQueChoca.tag == "Player") {
            gameObject.SetActive(true);
            // After tiempoOcultar seconds the walls hide, then reappear tiempoMostrar seconds
            // later.
            Invoke("OcultarMuro", tiempoOcultar);
        }
    }

    //Método el cual llama a otro método para que actúe al cabo de x segundos.
    private void OcultarMuro() {
        gameObject.SetActive(false);
        // Each player entry schedules a new cycle; cycles already scheduled are not cancelled.
        Invoke("MostrarMuro", tiempoMostrar);
    }

    //Método el cual vuelve a hacer visible la "cesta" de muros.
    private void MostrarMuro() {
        gameObject.SetActive(true);
    }
}

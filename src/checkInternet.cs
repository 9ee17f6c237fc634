using UnityEngine;

public class checkInternet : MonoBehaviour {
    public GameObject ranciusConexion;
    public GameObject ranciusBienvenida;
    public float tiempoOcultarDos;
    public float tiempoOcultar;

    // Start is called before the first frame update
    private void Start() {
        //Compruebo si existe conexión a internet. Sino, se activa un cartel en el juego y pasados unos segundos se cierra.
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            print("Hay internet");
            // Any reachability other than NotReachable counts as online, which does not prove a
            // server answers.
            ranciusBienvenida.SetActive(true);
            Invoke("RestaurarOcultarDos", tiempoOcultarDos);
        } else {
            print("No hay Internet, quito el juego");
            // Offline: the notice shows, then the game quits after tiempoOcultar seconds.
            ranciusConexion.SetActive(true);
            Invoke("RestaurarOcultar", tiempoOcultar);
        }
    }
    //Método el cual oculta un cartel que pasados unos segundos no es válido.
    private void RestaurarOcultarDos() {
        ranciusBienvenida.SetActive(false);
    }

    //Método el cual ocultará el cartel indicando que no dispone de internet y saldrá del juego.
    private void RestaurarOcultar() {
        ranciusConexion.SetActive(false);
        // Application.Quit has no effect in the editor, so there the notice just disappears.
        Application.Quit();
    }
}

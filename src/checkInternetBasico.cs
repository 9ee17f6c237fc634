using UnityEngine;

public class checkInternetBasico : MonoBehaviour {
    public GameObject ranciusConexion;
    public float tiempoOcultar;

    // Start is called before the first frame update
    private void Start() {
        //Compruebo si existe conexión a internet. Sino, se activa un cartel en el juego y pasados unos segundos se cierra.
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // Online: nothing is shown and no quit is scheduled.
            print("Hay internet");
        } else {
            print("No hay Internet, quito el juego");
            ranciusConexion.SetActive(true);
            // The notice stays for tiempoOcultar seconds before RestaurarOcultar hides it and
            // quits.
            Invoke("RestaurarOcultar", tiempoOcultar);
        }
    }

    //Método el cual ocultará el cartel indicando que no dispone de internet y saldrá del juego.
    private void RestaurarOcultar() {
        ranciusConexion.SetActive(false);
        Application.Quit();
    }
}

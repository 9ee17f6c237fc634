using UnityEngine;
using UnityEngine.SceneManagement;

public class cargarEscenaPorNumero : MonoBehaviour {
    //Método el cual nos cargará la siguiente escena
    public void Cargar() {
        // Always loads build index 2, whatever scene is current.
        SceneManager.LoadScene(2);
    }
}

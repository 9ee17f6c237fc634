using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class cargaMenu : MonoBehaviour {
    // Start is called before the first frame update
    private void Start() {
        // Loads build index 1 twelve seconds after start; Invoke finds Cargar by its name.
        Invoke("Cargar", 12f);
    }

    private void Cargar() {
        SceneManager.LoadScene(1);
    }
}

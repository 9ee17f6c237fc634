/*
 * Loads the scene at build index 1 whenever PasarEscena is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class clickMenu : MonoBehaviour {
    public void PasarEscena() {
        SceneManager.LoadScene(1);
    }
}

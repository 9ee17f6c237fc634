/*
 * Loads a scene by name when CargaNivel is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelManager : MonoBehaviour
{


    public void CargaNivel(string pNombreNivel)
    {
        SceneManager.LoadScene(pNombreNivel);
    }

}

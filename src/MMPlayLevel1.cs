/*
 * Copies the text of a TextMeshPro input field into Username every frame, and on GamePlay saves it
 * to PlayerPrefs under "username" and loads the "01menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class MMPlayLevel1 : MonoBehaviour {
    public GameObject name;
    public string Username;

    private void Update()
    {
        // Reading the field every frame means GamePlay stores whatever was typed last; `name` must
        // hold a TMP_InputField or this throws each frame.
        Username = name.GetComponent<TMP_InputField>().text;
    }


    public void GamePlay()
    {
        PlayerPrefs.SetString("username", Username);
        print(Username);
        SceneManager.LoadScene("01menu");


    }

}

/*
 * Pauses and resumes the game from the p key or from Pause. Pausing stops the scene music, plays
 * the in clip, swaps the icon to botonPlay, sets Time.timeScale to 0 and clears
 * jugadorEstado.instacia.tiempoEsActivo; resuming undoes each step with the out clip and
 * botonPausa.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class pausa : MonoBehaviour {
    public Image i1;
    /// <summary>
    /// Counts Pause calls; its parity picks the action, without looking at Time.timeScale.
    /// </summary>
    int contar1;
    public bool comprobar;
    // Sonidos
    public AudioClip botonDePausaIn;
    public AudioClip botonDePausaOut;
    public GameObject musicaEscena;

    void Update () {
        // Pausando OR Despausando
        if (Input.GetKeyDown ("p")) {
            // The key acts only when timeScale is exactly 1 or 0.
            if (Time.timeScale == 1) {
                musicaEscena.gameObject.SetActive(false);
                gameObject.GetComponent<AudioSource> ().PlayOneShot (botonDePausaIn);
                i1.sprite = Resources.Load<Sprite> ("botonPlay");
                Time.timeScale = 0;
                jugadorEstado.instacia.tiempoEsActivo = false;

            } else if (Time.timeScale == 0) {
                musicaEscena.gameObject.SetActive(true);
                gameObject.GetComponent<AudioSource> ().PlayOneShot (botonDePausaOut);
                i1.sprite = Resources.Load<Sprite> ("botonPausa");
                Time.timeScale = 1;
                jugadorEstado.instacia.tiempoEsActivo = true;

            }
        }
    }

    public void Pause () {
        // The first call gives 1, which is odd, so it pauses; the second gives 2 and resumes.
        contar1++;
        if (contar1%2 == 0) {
            musicaEscena.gameObject.SetActive(true);
            gameObject.GetComponent<AudioSource> ().PlayOneShot (botonDePausaOut);
            comprobar = true;
            i1.sprite = Resources.Load<Sprite> ("botonPausa");
            Time.timeScale = 1;
            jugadorEstado.instacia.tiempoEsActivo = true;

        } else if (contar1%2 == 1) {
            musicaEscena.gameObject.SetActive(false);
            gameObject.GetComponent<AudioSource> ().PlayOneShot (botonDePausaIn);
            comprobar = false;
            i1.sprite = Resources.Load<Sprite> ("botonPlay");
            Time.timeScale = 0;
            jugadorEstado.instacia.tiempoEsActivo = false;

        }
    }
}

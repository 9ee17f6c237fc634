/*
 * Plays a sound and hides a text label on each call, then shows the label again one second later.
 * The procesando flag keeps a single timer running at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ocultandoBoton : MonoBehaviour
{
    bool procesando;

    public AudioClip sonidoShare;
    public TextMeshProUGUI textoShare;

    public void OcultarBoton()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(sonidoShare);

        textoShare.enabled = false;
        
        // A call made while the timer runs still hides the text, but the label returns one second
        // after the first call. Example: calls at 0 and 0.5 seconds show it again at 1.0 seconds.
        if(!procesando)
        {
            StartCoroutine(OcultandoBoton());
            

        }
    }

    public IEnumerator OcultandoBoton()
    {
        procesando = true;
        yield return new WaitForSeconds(1f);
        procesando = false;
        textoShare.enabled = true;
    }
}

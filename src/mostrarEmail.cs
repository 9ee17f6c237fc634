/*
 * Swaps between a panel view and an email view, each with its own visible button, and plays a
 * click sound through this object's AudioSource. MostrarEmail and MostrarRedesSociales set the
 * same four objects to opposite states. Volver only plays a sound and changes nothing on screen.
 */
using UnityEngine;

public class mostrarEmail : MonoBehaviour {

    public GameObject miPanel;
    public GameObject miEmail;
    public GameObject botonUno;
    public GameObject botonDos;
    AudioSource miAudio;
    public AudioClip botonMail;
    public AudioClip botonMailDos;
    public AudioClip volver;

    public void MostrarEmail()
    {
        // The AudioSource is fetched on each call, so this object needs one whenever any of the
        // three methods runs.
        miAudio = gameObject.GetComponent<AudioSource>();
        miAudio.PlayOneShot(botonMail);

        miPanel.SetActive(false);
        miEmail.SetActive(true);
        botonUno.SetActive(false);
        botonDos.SetActive(true);
    }

    public void MostrarRedesSociales()
    {
        miAudio = gameObject.GetComponent<AudioSource>();
        miAudio.PlayOneShot(botonMailDos);

        miPanel.SetActive(true);
        miEmail.SetActive(false);
        botonUno.SetActive(true);
        botonDos.SetActive(false);
    }

    public void Volver()
    {
        miAudio = gameObject.GetComponent<AudioSource>();
        miAudio.PlayOneShot(volver);
    }
}

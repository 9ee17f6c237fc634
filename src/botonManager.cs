/*
 * Plays one of two button clips through this object's AudioSource; PlayOneShot lets a new press
 * overlap a clip still playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class botonManager : MonoBehaviour {
	AudioSource miAudio;
	public AudioClip sonidoBotonA;
	public AudioClip sonidoBotonB;

	public void DispararSonidoBotonA() {
		miAudio = gameObject.GetComponent<AudioSource>();
		miAudio.PlayOneShot (sonidoBotonA);
	}

	public void DispararSonidoBotonB() {
		miAudio = gameObject.GetComponent<AudioSource>();
		miAudio.PlayOneShot (sonidoBotonB);
	}
}

/*
 * Hides a group of UI elements and plays a sound, then restores them one second later.
 * OcultarBotones disables an image and two texts, deactivates six objects, and starts
 * RestablecerBotones, which turns everything back on after the wait. A separate one-second
 * coroutine toggles procesando, which only decides whether that coroutine starts again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ocultandoBotones : MonoBehaviour {

	bool procesando;
	public AudioClip sonidoShare;
	public Image botonA;
	public TextMeshProUGUI compartir_Spanish;
	public TextMeshProUGUI compartir_English;
	public GameObject botonB;
	public GameObject botonC;
	public GameObject botonD;
	public GameObject botonE;
	public GameObject botonF;
	public GameObject botonG;
	public bool restablecerBotones;

	public void OcultarBotones(){



		// Requires an AudioSource component on this GameObject.
		gameObject.GetComponent<AudioSource> ().PlayOneShot (sonidoShare);
		botonA.enabled = false;
		compartir_Spanish.enabled = false;
		compartir_English.enabled = false;
		botonB.SetActive (false);
		botonC.SetActive (false);
		botonD.SetActive (false);
		botonE.SetActive (false);
		botonF.SetActive (false);
		botonG.SetActive (false);
		restablecerBotones = true;

		// The flag was set just above, so every call schedules its own restore, including repeated
		// calls within the same second.
		if (restablecerBotones) {
			StartCoroutine (RestablecerBotones());
		}

		if (!procesando) {
			StartCoroutine (OcultandoBotones ());
		}
	}



	public IEnumerator OcultandoBotones(){

		procesando = true;
		yield return new WaitForSeconds(1);

		procesando = false;



	}
	public IEnumerator RestablecerBotones(){
		// WaitForSeconds counts scaled game time.
		yield return new WaitForSeconds(1);
		botonA.enabled = true;
		compartir_Spanish.enabled = true;
		compartir_English.enabled = true;
		botonB.SetActive (true);
		botonC.SetActive (true);
		botonD.SetActive (true);
		botonE.SetActive (true);
		botonF.SetActive (true);
		botonG.SetActive (true);
		restablecerBotones = false;


	}

}

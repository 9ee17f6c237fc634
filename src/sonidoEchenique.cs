/*
 * When the player leaves this trigger, plays a clip on the player's AudioSource, then switches
 * this object off and back on after tiempoRestaurarCollider seconds.
 */
using UnityEngine;

public class sonidoEchenique : MonoBehaviour {
	public AudioClip miSonidoEchenique;
	public float tiempoRestaurarCollider;

	void OnTriggerExit2D(Collider2D cosaQueChoca) {
		// Chequear las colisiones que suceden
		if (cosaQueChoca.tag == "Player") {
			cosaQueChoca.GetComponent<AudioSource>().PlayOneShot (miSonidoEchenique);
			// desactivamos este collider
			gameObject.SetActive(false);
			Invoke("RestaurarCollider", tiempoRestaurarCollider);
		}
	}

	void RestaurarCollider() {
		gameObject.SetActive(true);
	}
}

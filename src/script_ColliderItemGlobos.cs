using UnityEngine;

/// <summary>
/// Shows miItem only while the player is inside this trigger.
/// </summary>
public class script_ColliderItemGlobos: MonoBehaviour {
	public GameObject miItem;

	void OnTriggerEnter2D(Collider2D cosaQueChoca) {
		// Chequear las colisiones que suceden
		if (cosaQueChoca.tag == "Player") {
			miItem.SetActive (true);
		}
	}

	void OnTriggerExit2D(Collider2D cosaQueChoca) {
		// Chequear las colisiones que suceden
		if (cosaQueChoca.tag == "Player") {
			miItem.SetActive (false);
		}
	}
}

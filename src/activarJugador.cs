/*
 * Turns the assigned jugador object on when this component starts.
 */
using UnityEngine;

public class activarJugador : MonoBehaviour {
	public GameObject jugador;

	void Start () {
		jugador.gameObject.SetActive (true);
	}
}

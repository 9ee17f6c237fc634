/*
 * Turns the assigned jugador object off when Desactivar is called.
 */
using UnityEngine;

public class desactivarJugador : MonoBehaviour {

	public GameObject jugador;

	public void Desactivar () {
		jugador.gameObject.SetActive (false);
	}
}

using UnityEngine;
using TMPro;

public class PuntosPersACero : MonoBehaviour {

	// Restablecer a cero los puntos del jugador
	public Calveno DatosJugador;

	/// <summary>
	/// Sets the Calveno score back to zero so a new game starts without earlier points.
	/// </summary>
	public void Reset () {
		DatosJugador.puntuacionJugador = 0;
	}
}

/*
 * Closes the application when QuitarElJuego runs, after logging a message.
 */
using UnityEngine;

public class quitar : MonoBehaviour {

	public void QuitarElJuego() {
		print ("ha quitado el juego");
		Application.Quit ();
	}
}

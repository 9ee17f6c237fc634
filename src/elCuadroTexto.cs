/*
 * Opens a text panel: shows miCuadroTexto and yaLoHeLeido and hides novedadesVersion and the six
 * buttons, while restablecerBotones.OcultarCuadroTexto sets each of these objects back the other
 * way.
 */
using UnityEngine;

public class elCuadroTexto : MonoBehaviour {
	public GameObject miCuadroTexto;
	public GameObject novedadesVersion;
	public GameObject yaLoHeLeido;
	public GameObject botonA;
	public GameObject botonB;
	public GameObject botonC;
	public GameObject botonD;
	public GameObject botonE;
	public GameObject botonF;

	public void MostrarCuadroTexto () {
		miCuadroTexto.SetActive (true);
		yaLoHeLeido.SetActive (true);
		novedadesVersion.SetActive (false);
		botonA.SetActive (false);
		botonB.SetActive (false);
		botonC.SetActive (false);
		botonD.SetActive (false);
		botonE.SetActive (false);
		botonF.SetActive (false);
	}
}

/*
 * Closes the panel opened by elCuadroTexto, hiding miCuadroTexto and yaLoHeLeido and showing
 * novedadesVersion and the six buttons again.
 */
using UnityEngine;

public class restablecerBotones : MonoBehaviour {

	public GameObject miCuadroTexto;
	public GameObject novedadesVersion;
	public GameObject yaLoHeLeido;
	public GameObject botonA;
	public GameObject botonB;
	public GameObject botonC;
	public GameObject botonD;
	public GameObject botonE;
	public GameObject botonF;

	/// <summary>
	/// Each SetActive call mirrors one in MostrarCuadroTexto, so a new button means changing both
	/// classes.
	/// </summary>
	public void OcultarCuadroTexto () {
		miCuadroTexto.SetActive (false);
		yaLoHeLeido.SetActive (false);
		novedadesVersion.SetActive (true);
		botonA.SetActive (true);
		botonB.SetActive (true);
		botonC.SetActive (true);
		botonD.SetActive (true);
		botonE.SetActive (true);
		botonF.SetActive (true);
	}
}

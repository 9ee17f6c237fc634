using UnityEngine;
using TMPro;

/// <summary>
/// Shows the points from DatosJugador and survives scene loads through DontDestroyOnLoad.
/// </summary>
public class PuntosCalveno : MonoBehaviour {

	public TextMeshProUGUI enlacePuntos;
	public Calveno DatosJugador;

	public int misPuntos;

	void Start () {
		// Obtener puntos anteriores
		misPuntos = PlayerPrefs.GetInt("_misPuntos");

	    // Obtenemos los puntos de la clase Calveno
		misPuntos = DatosJugador.puntuacionJugador;
		enlacePuntos.text = DatosJugador.puntuacionJugador.ToString();
	}

	/// <summary>
	/// Awake runs before Start, so misPuntos is taken from DatosJugador here before it is saved.
	/// </summary>
	void Awake () {
		// Objeto que contiene el objeto en primer termino
		DontDestroyOnLoad(gameObject);

		// Esta a cero matar directamente comprobar
		if (DatosJugador.puntuacionJugador != 0) {
			enlacePuntos.text = DatosJugador.puntuacionJugador.ToString ();
			misPuntos = DatosJugador.puntuacionJugador;
			PlayerPrefs.SetInt ("_misPuntos", misPuntos);

			// Guardar los cambios
			PlayerPrefs.Save();
		}
	}
}

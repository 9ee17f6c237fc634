using UnityEngine;
using TMPro;

/// <summary>
/// End screen text: reads the points label and writes it followed by " puntazos!!!" into the
/// "resultado" label.
/// </summary>
public class ponerPuntosAlFinal : MonoBehaviour {

	public TextMeshProUGUI textoPuntosCalveno;
	public TextMeshProUGUI coletilla;

	/// <summary>
	/// Needs "CanvasHudDos" with children "PuntosCalveno" and "resultado"; the result copies whatever
	/// the points label holds at Start.
	/// </summary>
	void Start () {
		// aqui buscamos el padre que contiene el objeto del texto y la coletilla
		GameObject elCanvas = GameObject.Find("CanvasHudDos");
		//  Donde esta el texto
		textoPuntosCalveno = elCanvas.transform.Find("PuntosCalveno").GetComponent<TextMeshProUGUI>();
		// Donde esta la coletilla
		coletilla = elCanvas.transform.Find("resultado").GetComponent<TextMeshProUGUI>();
		// texto mas coletilla juntos
		CargarTexto();
	}

	void CargarTexto () {
		// Las union de los dos texto con coletilla mas los puntos
		coletilla.text = textoPuntosCalveno.text + " puntazos!!!"; 
	}
}

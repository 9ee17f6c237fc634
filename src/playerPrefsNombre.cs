using UnityEngine;
// Componente para INPUT TEXT A ESTA CLASE Y HA COLOCAR A NNAME
using TMPro;

/// <summary>
/// Saves the name typed in the input field under the PlayerPrefs key "username" and shows it on the
/// HUD.
/// </summary>
public class playerPrefsNombre : MonoBehaviour {
	// La caja del texto
	public GameObject name;

	public string Username;
	private TextMeshProUGUI textoNombre;

	void Start () {
		// Needs a "CanvasHud" object with a child "nombreUsuario" in the scene, otherwise the Find
		// calls fail.
		LoadData ();
	}

	public void SaveData () {
		// A la variable Username metele lo que haya en la caja de texto
		Username = name.GetComponent<TMP_InputField> ().text;
		// A la clave "username" metele la variablre Username
		PlayerPrefs.SetString ("username", Username);
		// Guardar los cambios
		PlayerPrefs.Save ();
	}

	public void LoadData () {
		// aqui buscamos el padre que contiene el objeto de la pociona de la puntuacion
		GameObject elCanvas = GameObject.Find("CanvasHud");
		// Obtenemos lo que hay guardado en la clave
		Username = PlayerPrefs.GetString("username");
		//  Donde esta el texto
		textoNombre = elCanvas.transform.Find("nombreUsuario").GetComponent<TextMeshProUGUI>();
		// Redibujamos el texto
		RedibujarNombre();
	}

	/// <summary>
	/// Any system language other than Spanish gets the English suffix.
	/// </summary>
	public void RedibujarNombre() {
		if (Application.systemLanguage == SystemLanguage.Spanish) {
			textoNombre.text = Username +  " ha conseguido";
			print ("Este sistema esta en Español");
		} else {
			textoNombre.text = Username + " has got";
			print ("Este sistema esta en Ingles");
		}
	}
}

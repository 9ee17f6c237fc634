/*
 * At start shows the Spanish object only when the system language is Spanish; every other language
 * gets the English object.
 */
using UnityEngine;

public class script_Idioma : MonoBehaviour {

	public GameObject objeto_spanish;
	public GameObject objeto_english;

	void Start () {
		if (Application.systemLanguage == SystemLanguage.Spanish) {
				objeto_spanish.SetActive (true);
				objeto_english.SetActive (false);
				print ("Este sistema esta en Español");
			} else {
				objeto_spanish.SetActive (false);
				objeto_english.SetActive (true);
			print ("Este sistema esta en otro idioma");
			}
	}
}

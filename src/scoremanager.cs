using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scores in memory per user name and score type; a missing user or type reads as 0.
/// </summary>
public class scoremanager : MonoBehaviour {

	Dictionary<string, Dictionary<string, int>> playerScores;

	void Start () {
		// All eight calls write the same empty-name, empty-type entry, so the end result is a
		// single 0 entry.
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);
		SetScore (string.Empty, string.Empty, 0);

	}

	// se llama antes de comprobar cualquier valor se debe llamar antes de leerca--cualquier valor guardado
	void Init() {
		// Lazy creation lets GetScore or SetScore run before Start.
		if (playerScores != null) {
			return;
		}

		playerScores = new Dictionary<string, Dictionary<string, int>> ();
	}


	// devuelve la puntuación del tipo puntuación en jugador

	public int GetScore(string username, string scoreType) {
		Init ();
		if (!playerScores.ContainsKey(username)) {
			// no tenemos o no conocemos al usuario
			return 0;
		}

		if (!playerScores[username].ContainsKey(scoreType)) {
			// que este usuario no tenga value
			return 0;
		}
		return playerScores [username] [scoreType];
	}

	// establecemos la puntuacion del jugador de ese tipo
	public void SetScore(string username, string scoreType, int value) {
		Init ();
		if (!playerScores.ContainsKey(username)) {
			// Unknown users get an empty table, so SetScore never fails because a key is missing.
			playerScores [username] = new Dictionary<string, int> ();
		}

		playerScores [username] [scoreType] = value;
	}

	// añadir o retirar un valor de la puntuacion
	public void ChangeScore(string username, string scoreType, int amount) {
		Init ();

		int currentAmount = GetScore (username, scoreType);
		// Plain int addition: a large sum wraps around without an error.
		SetScore (username, scoreType, currentAmount + amount);
	}
}

/*
 * A pickup that, when the player touches it, adds 250 points to two score holders, briefly turns
 * on two enemy-destroying objects and later brings the item back. Collecting clears itemActivo and
 * schedules RestaurarItem after tiempoReactivar seconds, while EsconderItem and
 * EsconderDestructoresEnemigos run as timed coroutines in between.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plataforma : MonoBehaviour {

	public GameObject imagenItem;
	public GameObject destructorEnemigo;
	public GameObject destructorEnemigoDos;
	public bool itemActivo;
	public float tiempoReactivar;
    private CapsuleCollider2D miCollider;
    private CapsuleCollider2D miColliderUno;
    private CapsuleCollider2D miColliderDos;
	public Calveno DatosJugador;

	void Start () {
		imagenItem.SetActive (true);
		itemActivo = true;
		this.destructorEnemigo.SetActive(false);
		this.destructorEnemigoDos.SetActive(false);
		miCollider = imagenItem.GetComponent<CapsuleCollider2D> ();
        miColliderUno = this.destructorEnemigo.GetComponent<CapsuleCollider2D>();
		miColliderDos = this.destructorEnemigoDos.GetComponent<CapsuleCollider2D>();
	}

	void OnTriggerStay2D(Collider2D cosaQueChoca) {
		// detectar el jugador
		if (cosaQueChoca.tag == "Player") {
			// OnTriggerStay2D fires on each physics step while overlapping, so itemActivo keeps
			// one pickup from adding points more than once.
			if (itemActivo == true) {
				
				jugadorEstado.instacia.puntos += 250;

				// Points are added both to the live HUD state and to DatosJugador, which
				// PuntosCalveno reads later.
				DatosJugador.puntuacionJugador += 250;
				jugadorEstado.instacia.RedibujarMonedas();

				StartCoroutine("EsconderItem");
				StartCoroutine ("EsconderDestructoresEnemigos");
				Invoke ("RestaurarItem", tiempoReactivar);
				itemActivo = false;
			} else if (itemActivo == false) {
				imagenItem.SetActive (false);
				this.destructorEnemigo.SetActive(false);
				this.destructorEnemigoDos.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Waits 0.025 seconds, then swaps the item for the two destroyers with their colliders on.
	/// </summary>
	IEnumerator EsconderItem() {
		// esperar tanto tiempo
		yield return new WaitForSeconds (0.025f);

		imagenItem.SetActive (false);
		miCollider.enabled = false;
		this.destructorEnemigo.SetActive(true);
		this.destructorEnemigoDos.SetActive(true);

        miColliderUno.enabled = true;
		miColliderDos.enabled = true;

	}

	/// <summary>
	/// After 3 seconds turns both destroyers and their colliders off again.
	/// </summary>
	IEnumerator EsconderDestructoresEnemigos() {
		// esperar tanto tiempo
		yield return new WaitForSeconds(3f);

		this.destructorEnemigoDos.SetActive(false);
		this.destructorEnemigo.SetActive(false);
        miColliderUno.enabled = false;
		miColliderDos.enabled = false;
		
	}

	void RestaurarItem() {
		imagenItem.SetActive (true);
		miCollider.enabled = true;
		itemActivo = true;

	}

}

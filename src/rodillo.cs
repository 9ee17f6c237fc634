using UnityEngine;

/// <summary>
/// Moving trap: goes up and down between its start height and posFinal.y in local space, damaging
/// the player and throwing enemies upward.
/// </summary>
public class rodillo : MonoBehaviour {
	// Donde vas a ir
	public float velocidad;
	// HORIZONTAL Y VERTICAL
	public Vector3 direccion;
	// Donde irá el objeto
	public Vector3 posFinal;
	// Donde empieza el objeto
	private Vector3 posInicio;
	public Animator miAnimador;

	// El daño lo actualizamos a la clase estado desde la clase trampa
	public int damageJugador;
	// Daño que ejerce el rodillo hacia el enemigo
	public int damage;
	public float fuerzaEmpuje;

	void OnTriggerEnter2D(Collider2D cosaQueChoca) {
		if (cosaQueChoca.tag == "Player") {
			// Player damage comes from damageJugador, separate from the damage dealt to enemies.
			jugadorEstado.instacia.RecibeDamage(damageJugador);
		}
		if (cosaQueChoca.tag == "enemigo") {
			// Que dejen de chocar enemigos y lvaras
			cosaQueChoca.transform.Find("ignatiusDania").GetComponent<CapsuleCollider2D> ().enabled = false;
			// Frenar al enemigo
			cosaQueChoca.gameObject.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			// Aplicamos fuerza hacia arriba
			cosaQueChoca.gameObject.GetComponent<Rigidbody2D> ().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
			// Daño al enemigo
			cosaQueChoca.gameObject.GetComponent<ignacioComportamiento> ().RecibeDamage (damage);
		}
		if (cosaQueChoca.tag == "enemigoDos") {
			// Frenar al enemigo
			cosaQueChoca.gameObject.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			// Aplicamos fuerza hacia arriba
			cosaQueChoca.gameObject.GetComponent<Rigidbody2D> ().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
			// Daño al enemigo
			cosaQueChoca.gameObject.GetComponent<tioLaVaraComportamiento> ().RecibeDamage (damage);
		}
	}

	void Start () {
		// Empezar desde posicion local
		posInicio = transform.localPosition;
		// Donde cagan los animadores
		miAnimador = gameObject.GetComponent<Animator> ();
		// Desactivamos el animador
		miAnimador.enabled = false;
	}

	void Update () {
		// buscar si salimos del objeto
		if (transform.localPosition.y < posInicio.y) {
			// estar arriba
			direccion = Vector3.up;
		}

		// buscar si me he metido del todo hacia abajo
		if (transform.localPosition.y > posFinal.y) {
			direccion = Vector3.down;
		}
			
		// If direccion starts as zero and the object is between the limits, it never moves.
		transform.Translate(direccion * velocidad * Time.deltaTime);

		if (direccion == Vector3.up) {
			// A trigger is set every frame, not only when the direction changes.
			miAnimador.SetTrigger ("rodilloMovimientoInverso");
		} else {
			miAnimador.SetTrigger ("rodilloMovimiento");
		}
	}
}

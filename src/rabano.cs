using UnityEngine;

/// <summary>
/// Projectile: moves along its local right and, on hitting anything but the player, spawns impact
/// particles, does damage and pushes tagged enemies.
/// </summary>
public class rabano : MonoBehaviour {
	public GameObject particulasImpacto;
	public float velocidad = 10.0f;
	private Rigidbody2D miRigidbody;
	// Cantidad de damage que produce el rabano
	public int damage = 50;
	public int fuerzaEmpuje;


	void Start(){
		miRigidbody = gameObject.GetComponent<Rigidbody2D>();
	}

	void Update () {
		// Translate works in local space, so the shooter's rotation decides the flight direction.
		transform.Translate (Vector3.right * velocidad * Time.deltaTime);
	}

	void OnTriggerEnter2D(Collider2D cosaQueChoca) {
		// Si no es el player
		if (cosaQueChoca.tag != "Player") {
			// Called first so the collider goes at once and the same shot cannot hit twice while
			// its 0.6 s destroy delay runs.
			DestruirObjeto ();
			// hacer que me destruya la particula que choca con otra cosa
			GameObject nuevaParticula = Instantiate (particulasImpacto, transform.position, transform.rotation);
			nuevaParticula.GetComponent<ParticleSystem> ().Play ();

			if (cosaQueChoca.tag == "enemigo") {
				// Daños hacia el enemigo
				cosaQueChoca.gameObject.GetComponent<ignacioComportamiento>().RecibeDamage(damage);
				// Recibe fuerza de empuje de la derecha
				cosaQueChoca.GetComponent<Rigidbody2D> ().AddForce (transform.right * fuerzaEmpuje, ForceMode2D.Impulse);
			}

			if (cosaQueChoca.tag == "enemigoDos") {
				// Daños hacia el enemigo
				cosaQueChoca.gameObject.GetComponent<tioLaVaraComportamiento> ().RecibeDamage (damage);
				// Recibe fuerza de empuje de la derecha
				cosaQueChoca.GetComponent<Rigidbody2D> ().AddForce (transform.right * fuerzaEmpuje, ForceMode2D.Impulse);
			}
		}
	}

	/// <summary>
	/// Shots that leave every camera view are removed, so misses do not pile up.
	/// </summary>
	void OnBecameInvisible() {
		Destroy (gameObject);
	}

	void DestruirObjeto() {
		Destroy (gameObject.GetComponent<CapsuleCollider2D> ());
		// Expects the visible part as child 0; the particles stay while the object waits 0.6 s to
		// be destroyed.
		Destroy(transform.GetChild (0).gameObject);
		velocidad = 0;
		Destroy (gameObject, 0.6f);
	}
}

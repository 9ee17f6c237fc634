using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput; // Para los controles del movil

/// <summary>
/// Player control: moves from CrossPlatformInput axes, turns to face the direction of travel and
/// fires shots limited by ratioDisparo.
/// </summary>
public class controlJuego2d : MonoBehaviour {
	Rigidbody2D miRigidbody;
	public float velocidad = 5f; 
	public LayerMask mascara;
	public GameObject canvasJugador;
    Animator miAnimador;
	AudioSource miAudio;
	public AudioClip sonidoSalto;
	public Transform disparador;
	// Lo necesitamos para atacar
	public Transform disparadorDos;
	public Transform disparadorTres;
	float tUltimoDisparo;
	public float ratioDisparo;
	public GameObject prefabDisparo;
	public PhysicsMaterial2D materialSinFriccion;
	public PhysicsMaterial2D materialConFriccion;
	// Para atacar..
	CapsuleCollider2D miCollider;

	// JOYSTICK PARA EL MOVIMIENTO DEL MOVIL
	private float h, v;
	// Buttons pressed since the last physics step
	private bool fuego, salto;

	void Start () {
		miRigidbody = gameObject.GetComponent<Rigidbody2D>();
		miAnimador = gameObject.GetComponent<Animator>();
		miAudio = gameObject.GetComponent<AudioSource> ();
		miCollider = gameObject.GetComponent<CapsuleCollider2D> ();
	}

	// Button presses are read once a frame here and used by the next physics step; none are kept
	// while the game is paused.
	void Update () {
		if (Time.timeScale > 0) {
			fuego = fuego || CrossPlatformInputManager.GetButtonDown ("Fire1");
			salto = salto || CrossPlatformInputManager.GetButtonDown ("Jump");
		}
	}

	// update utilizado con fisicas
	void FixedUpdate () {
		h = CrossPlatformInputManager.GetAxis ("Horizontal");
		v = CrossPlatformInputManager.GetAxis ("Vertical");

		// direccion [x, y]
		miRigidbody.velocity = new Vector2 (h * velocidad, miRigidbody.velocity.y);

		// movimientos ARRIBA Y ABAJO
		miRigidbody.velocity = new Vector2 (miRigidbody.velocity.x, v * velocidad * 30f * Time.deltaTime);

		// entonces si miro a la izquierda tengo que estar girado
		if (miRigidbody.velocity.x > 0) {
			// Comparing with exact 0 and 180 only works while the rotation is set exactly here;
			// the canvas is kept unturned so its text does not mirror.
			if (transform.eulerAngles.y == 180){
				transform.rotation =  Quaternion.Euler(0, 0, 0);
				canvasJugador.transform.rotation = Quaternion.Euler(0, 0, 0);
			}
			// entonces si miro a la derecha tengo que estar girado
		} else if (miRigidbody.velocity.x < 0) {
			if (transform.eulerAngles.y == 0){
				transform.rotation =  Quaternion.Euler(0, 180, 0);
				canvasJugador.transform.rotation = Quaternion.Euler(0, 0, 0);
			}
		}

		// SALTAR en ataque normal
		if (fuego && Time.time > tUltimoDisparo + ratioDisparo) {
			// pasar el tiempo del ultimo disparo
			tUltimoDisparo = Time.time;
			print ("atacar");
			Atacar();
		}

		// SALTAR ataque dos
		if (salto && v == 0 && Time.time > tUltimoDisparo + ratioDisparo) {
			// pasar el tiempo del ultimo disparo
			tUltimoDisparo = Time.time;
			print ("atacar dos");
			// With no vertical input both diagonal shooters fire together.
			AtacarDos();
            AtacarTres();
		}

		// salido a la diagonal derecha
		if (salto && v > 0 && Time.time > tUltimoDisparo + ratioDisparo) {
			// pasar el tiempo del ultimo disparo
			tUltimoDisparo = Time.time;
			print ("atacar dos");
			AtacarDos();
		}

		// salido a la diagonal izquierda
		if (salto && v < 0 && Time.time > tUltimoDisparo + ratioDisparo) {
			// pasar el tiempo del ultimo disparo
			tUltimoDisparo = Time.time;
			print ("atacar tres");
			AtacarTres();
		}
		fuego = salto = false;
    }

	void Atacar () {
		DisparoEvento();
		miAnimador.SetTrigger("disparo");
	}

	/// <summary>
	/// Public so it can also be called from outside; each call spawns one prefabDisparo at
	/// disparador.
	/// </summary>
	public void DisparoEvento () {
		// indiciar donde cagan los disparos
		print ("disparador");
		// Traerme un objeto al mundo [donde esta, posicion y rotación
		Instantiate(prefabDisparo, disparador.position, disparador.rotation);
	}

	void AtacarDos () {
		DisparoEventoDos();
		miAnimador.SetTrigger("disparo");
	}

	public void DisparoEventoDos () {
		// Cosas Extras 
		print ("disparadorDos");
		// Traerme un objeto al mundo [donde esta, posicion y rotación
		Instantiate(prefabDisparo, disparadorDos.position, disparadorDos.rotation);
	}

	void AtacarTres () {
		DisparoEventoTres();
        miAnimador.SetTrigger("disparo");
    }

	public void DisparoEventoTres () {
		// Cosas Extras 
		print ("disparadorTres");
		// Traerme un objeto al mundo [donde esta, posicion y rotación
		Instantiate(prefabDisparo, disparadorTres.position, disparadorTres.rotation);
	}

	/// <summary>
	/// Only sets the "puerta" animator trigger; moving to the next level depends on that animation.
	/// </summary>
	public void PasarDeNivel() {
		miAnimador.SetTrigger ("puerta");
	}
}

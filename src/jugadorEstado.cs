using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro; //metemos esta liberia del TMPro
/// <summary>
/// Player singleton that keeps health, lives, score and the countdown, and runs the death and
/// respawn flow.
/// </summary>
public class jugadorEstado : MonoBehaviour {

    public static jugadorEstado instacia; //creamos una instancia con static que solo puede ser de esta clase solamete para cualquier referñencia a jugadorEstado
    public Vector3 puntoRespawn;
    private Image barraSalud; //barra de salud
    public Image barraSaludDos;
    public AudioClip sonidoDamage;
    public AudioClip sonidoPowerUp;
    public AudioClip ahoraSi;
    private AudioSource miAudio;
    private Animator miAnimator;
    private Image vida1, vida2, vida3;
    public Calveno DatosJugador;

    private TextMeshProUGUI textoPuntos;

    private TextMeshProUGUI textoVidas;

    public int saludStart = 100; //que empiece con 100 de vida
    public int salud;
    public GameObject canvasJugador;

    public GameObject escudoFuerza; //minijoc escudo de la fuerza

    public int vidas = 3;

    public int puntos;

    public TextMeshProUGUI textoContador;

    public float tiempo;
    public float tiempoDos;

    public bool tiempoEsActivo = true;

    public float tiempoOcultar;
    public GameObject ranciusConexion;

    public float tiempoStart;

    public bool escudoDeFuerzaInicial;
    public bool escudoDeFuerza;

    publicidad scriptPublicidad;

    void Awake()
    { //el objeto se hace en el awake ,antes que el start

        // The first instance becomes instacia and any later copy destroys its whole GameObject, so
        // ignatiusDamage always reaches the first player.
        if (instacia == null)//si no hay jugrador creamos uno este propio sino lo destruimos
        {
            instacia = this;
        }
        else if (instacia != this)
        {
            Destroy(gameObject);
        }
    }
    // Start is called before the first frame update
    void Start() {



        salud = saludStart; //le metemos una cierta salud
        // The position at start becomes the respawn point unless something else changes
        // puntoRespawn.
        puntoRespawn = transform.position; //guardamos la posición inicial como punto de respawn
        // Lookups by name and path: renaming "CanvasHud" or its children "vidas/1..3",
        // "PuntosCalveno/PuntosCalveno", "textoVidas" or "salud" throws here.
        GameObject elCanvas = GameObject.Find("CanvasHud");
        vida1 = elCanvas.transform.Find("vidas/1").GetComponent<Image>();
        vida2 = elCanvas.transform.Find("vidas/2").GetComponent<Image>();
        vida3 = elCanvas.transform.Find("vidas/3").GetComponent<Image>();
        miAudio = gameObject.GetComponent<AudioSource>();
        textoPuntos = elCanvas.transform.Find("PuntosCalveno/PuntosCalveno").GetComponent<TextMeshProUGUI>();
        textoVidas = elCanvas.transform.Find("textoVidas").GetComponent<TextMeshProUGUI>();
        miAnimator = gameObject.GetComponent<Animator>();
        barraSalud = elCanvas.transform.Find("salud").GetComponent<Image>(); //le metemos la imagen de la barra en el canvas   
        scriptPublicidad = gameObject.GetComponent<publicidad>();

        // Lives are restored before the HUD icons and text are drawn from them.
        RecuperarVidas();
        RedibujarVidas(); //define la cantidad de vida                              
        RedibujarMonedas();
        RedibujarTextoVidas();

        //minijoc escudo de la fuerza inicial
        escudoFuerza = GameObject.Find("escudoFuerza");

    }

    /// <summary>
    /// Values at or below 0 go back to 3; positive values, even above 3, are kept.
    /// </summary>
    void RecuperarVidas()
    {

        if (vidas <= 0)
        {

            vidas = 3;
        }
    }

    private void FixedUpdate()
    {

        if (tiempoEsActivo == true)
        {
            // In FixedUpdate Time.deltaTime gives the fixed timestep, so tiempo falls by one each
            // second.
            tiempo -= 1 * Time.deltaTime; //cositas del tiempo que empiece a contar que de hacia atrás
            // Example: tiempo 3725 gives minutos 2 and horas 1, shown as "1:02"; seconds are not
            // shown.
            int minutos = (int)(tiempo / 60F) % 60; //contador de minutos y lo volvemos en número enter y define la parte entera
                                                               //calcula horas                     
            int horas = (int)(tiempo / 3600F) % 24; //contador de horas y lo volvemos en número enter y define la parte entera

            string minutosStr = string.Format("{0:0}:{1:00}", horas, minutos);
            textoContador.text = "time: " + minutosStr; //cositas del tiempo que empiece a contar que de hacia atrás 
        }
    }
    void Update() {

        //---------------------controla el paso del tiempo
        if (tiempo < 0f)
        { //si se acaba el tiempo se deshabilita el contador y se muere
            // Clamping to 0 and stopping the counter makes this branch and its 100 damage run once
            // per expiry until Respawn turns the counter back on.
            tiempo = 0f;
            tiempoEsActivo = false; //se deshabilta el contador
            RecibeDamage(100);
        }

        //si cae por debajo del mapa se muere la el personaje más un escape
        if (transform.position.y < -100f && salud > 1)
        {

            // The salud > 1 check stops repeated kills while the body keeps falling, since Muerte
            // leaves salud at 0.
            RecibeDamage(100);
        }

        //minijoc escudo de la fuerza que la salud es inmortal
        if (escudoDeFuerza == true)
        {
            // Refilled every frame, so only a hit that takes salud below 1 in a single call can
            // still kill.
            salud = 100;
            RedibujarBarra();
        }
    }
    public void PowerUp()
    { //para cuando cojemos un powerUp que haga un soundPlayer
        miAudio.PlayOneShot(sonidoPowerUp);
    }

    public void RecibeDamage(int damage)
    {
        salud -= damage; //quita el daño de la barra ,el PlayOneShot en audio es que pasa lo que tiene que pasar y se acaba ,el  EnDrop no se cierra
        miAnimator.SetTrigger("damage"); //llama a la animación del cuerpo cargado que es del TransitionToAnyStatu.Cuerpo.cargado

        RedibujarBarra(); //pasamos  el Show igual que hemos hecho en el score 
        miAudio.PlayOneShot(sonidoDamage); //para cuando reciba un damage que haga un soundPlayer
        // Below 1 rather than equal to 0, so hits that overshoot into negatives also count.
        if (salud < 1)
        { //si es menor que 1 o por si se la sale un numerazo negativo

            Muerte(); //se muere y vuelve a empezar por su última posición
        }
    }

    public void RedibujarBarra()
    {

        // 100 is a full bar whatever saludStart is; for example, salud 35 fills 0.35.
        barraSalud.fillAmount = salud / 100f; //fillAmount e la barra de salud le metemos la salud entre 100 para que vaya hasta el fondo


        //barra vida del minijoc de la sala del foc
        barraSaludDos.fillAmount = salud / 100f;
    }

    public void Muerte()
    {
        salud = 0; //que se quede a nivel mínimo
        // Controller and collider stay off until Respawn re-enables them, and with no lives left
        // they stay off until the scene changes.
        gameObject.GetComponent<controlJuego2d>().enabled = false; //anula el funcionamiento del character
        gameObject.GetComponent<CapsuleCollider2D>().enabled = false; //para que el personaje no recibe daños al estar muerto
        // RedibujarVidas treats any value at or below 0 as no lives, so it can draw before the
        // clamp.
        vidas--;
        RedibujarVidas();
        miAnimator.SetTrigger("muerto");
        if (vidas < 0)
        {
            vidas = 0;
        }
        if (vidas > 0)
        {
            // Started by name, as is GameOver through Invoke, so renaming either method breaks
            // these calls without a compile error.
            StartCoroutine("Respawn");
            escudoDeFuerzaInicial = true;
            // The countdown restarts from tiempoStart only when a life remains.
            tiempo = tiempoStart;

        }
        else
        {
            Invoke("GameOver", 2f);
        }
        // This also re-runs the connection check on every death.
        RedibujarMonedas();
        RedibujarTextoVidas();
    }
    public void RedibujarVidas()
    {

        // Counts above 3 still show three icons.
        if (vidas >= 3)
        {
            vida1.gameObject.SetActive(true);
            vida2.gameObject.SetActive(true);
            vida3.gameObject.SetActive(true);

        }
        if (vidas == 2)
        {
            vida1.gameObject.SetActive(true);
            vida2.gameObject.SetActive(true);
            vida3.gameObject.SetActive(false);
        }
        if (vidas == 1)
        {
            vida1.gameObject.SetActive(true);
            vida2.gameObject.SetActive(false);
            vida3.gameObject.SetActive(false);
        }
        if (vidas <= 0)
        {
            vida1.gameObject.SetActive(false);
            vida2.gameObject.SetActive(false);
            vida3.gameObject.SetActive(false);
        }
    }

    IEnumerator Respawn()
    {

        // The player reappears after 1.5 s, plus fundido's tiempoEspera, plus 1 s.
        yield return new WaitForSeconds(1.5f);//tarda un segundo y medio
        fundido.instancia.hacerFundido = true;
        yield return new WaitForSeconds(fundido.instancia.tiempoEspera + 1f);
        miAnimator.SetTrigger("respawn");
        // Velocity is cleared before teleporting so the fall speed is not carried into the
        // respawn.
        gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero; //le quitamos la forma que tenga de velocidad
        transform.position = puntoRespawn; //vuelve al punto de respawn
        gameObject.GetComponent<controlJuego2d>().enabled = true; //vuelve a habilitarse el funcionamiento del character
        gameObject.GetComponent<CapsuleCollider2D>().enabled = true;
        // Always 100 here, not saludStart.
        salud = 100;
        RedibujarBarra(); //para cambie el valos le ponemos el insert a este cuando esta anulado todo
        tiempoEsActivo = true;
        // The ad is shown only once the player is back in play.
        scriptPublicidad.MostrarAnuncio();
    }
    void GameOver() {
        SceneManager.LoadScene("03gameOver");//por si entra en game over
    }



    public void RedibujarMonedas()
    {

        // Negative scores from either source are clamped to 0.
        if (puntos <= 0)
        {

            puntos = 0;
        }

        if (DatosJugador.puntuacionJugador <= 0)
        {

            DatosJugador.puntuacionJugador = 0;
        }
        puntos = DatosJugador.puntuacionJugador;

        textoPuntos.text = string.Empty + puntos;


        // Runs on Start and after every death; when offline it shows ranciusConexion and quits
        // after tiempoOcultar seconds, and Application.Quit does nothing in the editor.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            print("Hay internet");
        }
        else
        {
            print("No hay Internet, quito el juego");
            ranciusConexion.SetActive(true);
            Invoke("RestaurarOcultar", tiempoOcultar);
        }


    }

    public void RedibujarTextoVidas()
    {

        textoVidas.text = "X" + vidas;
    }

    /// <summary>
    /// Called by name through Invoke, so the method name must not change.
    /// </summary>
    void RestaurarOcultar() {
        ranciusConexion.SetActive(false);
        Application.Quit();
    }


}

using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Builds one level with the game's own scripts, joined the way the scene holds them: the player,
/// the HUD, the fade, the pause, one ignacio and one coin. Jugar plays typed lines on it.
/// </summary>
public class nivel {
    public Calveno datos;
    public GameObject jugador;
    public jugadorEstado estado;
    public controlJuego2d control;
    public TextMeshProUGUI textoTiempo, textoVidas, textoPuntos, nombre;
    public Image barra;
    public GameObject conexion;
    public pausa pausa;
    public GameObject musica;
    public GameObject ignacio;
    public GameObject moneda;

    public static nivel Construir() {
        Host.Reset();
        nivel n = new nivel();
        n.datos = ScriptableObject.CreateInstance<Calveno>();

        // El HUD que buscan jugadorEstado y playerPrefsNombre por nombre
        GameObject canvas = new GameObject("CanvasHud");
        GameObject vidas = Hijo("vidas", canvas);
        for (int i = 1; i <= 3; i++) {
            Hijo(i.ToString(), vidas).AddComponent<Image>();
        }
        n.textoPuntos = Hijo("PuntosCalveno", Hijo("PuntosCalveno", canvas)).AddComponent<TextMeshProUGUI>();
        n.textoVidas = Hijo("textoVidas", canvas).AddComponent<TextMeshProUGUI>();
        n.barra = Hijo("salud", canvas).AddComponent<Image>();
        n.nombre = Hijo("nombreUsuario", canvas).AddComponent<TextMeshProUGUI>();
        n.textoTiempo = Hijo("textoTiempo", canvas).AddComponent<TextMeshProUGUI>();
        n.conexion = Hijo("ranciusConexion", canvas);
        n.conexion.SetActive(false);
        canvas.AddComponent<playerPrefsNombre>();

        GameObject imagenFundido = new GameObject("fundido");
        imagenFundido.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        imagenFundido.AddComponent<fundido>();

        // El jugador
        n.jugador = new GameObject("jugador") { tag = "Player" };
        n.jugador.AddComponent<Rigidbody2D>();
        n.jugador.AddComponent<CapsuleCollider2D>().size = new Vector2(1, 2);
        n.jugador.AddComponent<AudioSource>();
        n.jugador.AddComponent<Animator>();
        n.control = n.jugador.AddComponent<controlJuego2d>();
        n.control.velocidad = 8;
        n.control.ratioDisparo = 0.5f;
        n.control.canvasJugador = Hijo("canvasJugador", n.jugador);
        n.control.disparador = Hijo("disparador", n.jugador, 1.2f, 0).transform;
        n.control.disparadorDos = Hijo("disparadorDos", n.jugador, 1, 1, 45).transform;
        n.control.disparadorTres = Hijo("disparadorTres", n.jugador, 1, -1, -45).transform;
        n.control.prefabDisparo = Disparo("rabano");
        n.control.prefabDisparo.AddComponent<CapsuleCollider2D>().size = new Vector2(0.5f, 0.5f);
        rabano disparo = n.control.prefabDisparo.AddComponent<rabano>();
        disparo.fuerzaEmpuje = 5;
        disparo.particulasImpacto = Particulas();
        n.estado = n.jugador.AddComponent<jugadorEstado>();
        n.estado.DatosJugador = n.datos;
        n.estado.barraSaludDos = Hijo("saludDos", canvas).AddComponent<Image>();
        n.estado.textoContador = n.textoTiempo;
        n.estado.tiempoStart = n.estado.tiempo = 7200;
        n.estado.ranciusConexion = n.conexion;
        n.estado.tiempoOcultar = 5;
        n.jugador.AddComponent<publicidad>();

        // La pausa, con su boton y la musica de la escena
        n.musica = new GameObject("musicaEscena");
        n.musica.AddComponent<AudioSource>().Play();
        GameObject objetoPausa = new GameObject("pausa");
        objetoPausa.AddComponent<AudioSource>();
        n.pausa = objetoPausa.AddComponent<pausa>();
        n.pausa.i1 = Hijo("botonPausa", canvas).AddComponent<Image>();
        n.pausa.musicaEscena = n.musica;

        // Ignacio, arriba a la derecha, con su disparador, su zona de dania y su barra
        n.ignacio = new GameObject("ignacio") { tag = "enemigo" };
        n.ignacio.transform.position = new Vector3(9, 8, 0);
        n.ignacio.AddComponent<Rigidbody2D>();
        n.ignacio.AddComponent<CapsuleCollider2D>().size = new Vector2(1.6f, 1.6f);
        n.ignacio.AddComponent<AudioSource>();
        n.ignacio.AddComponent<Animator>();
        Hijo("disparador", n.ignacio, -1.5f, -1.5f);
        GameObject dania = Hijo("ignatiusDania", n.ignacio);
        dania.AddComponent<CapsuleCollider2D>().size = new Vector2(0.8f, 0.8f);
        dania.AddComponent<ignacioDania>().damage = 10;
        GameObject canvasIgnacio = Hijo("canvasIgnatius", n.ignacio);
        ignacioComportamiento ic = n.ignacio.AddComponent<ignacioComportamiento>();
        ic.speed = 3;
        ic.parandoDistancia = 10;
        ic.retiradaDistancia = 4;
        ic.canvasIgnatius = canvasIgnacio;
        ic.barraSalud = Hijo("barraSalud", canvasIgnacio).AddComponent<Image>();
        ic.DatosJugador = n.datos;
        ic.prefabDisparo = Disparo("gritoSordo");
        ic.prefabDisparo.AddComponent<CircleCollider2D>().radius = 0.3f;
        gritoSordo grito = ic.prefabDisparo.AddComponent<gritoSordo>();
        grito.velocidad = 6;
        grito.particulasImpacto = Particulas();
        ic.itemMoneda = Item(Host.Prefab("itemMoneda"), items.tipoItem.moneda, n.datos);
        ic.itemSalud = Item(Host.Prefab("itemSalud"), items.tipoItem.salud, n.datos);

        n.moneda = Item(new GameObject("moneda"), items.tipoItem.moneda, n.datos);
        n.moneda.transform.position = new Vector3(-6, 0, 0);
        return n;
    }

    // Un hijo en la posicion y el giro (en z) dados respecto a su padre
    public static GameObject Hijo(string nombre, GameObject padre, float x = 0, float y = 0, float giro = 0) {
        GameObject hijo = new GameObject(nombre);
        hijo.transform.parent = padre.transform;
        hijo.transform.localPosition = new Vector3(x, y, 0);
        hijo.transform.localRotation = Quaternion.Euler(0, 0, giro);
        return hijo;
    }

    // Prefab de un disparo, con su parte visible como hijo 0
    static GameObject Disparo(string nombre) {
        GameObject disparo = Host.Prefab(nombre);
        disparo.AddComponent<SpriteRenderer>();
        Hijo("sprite", disparo).AddComponent<SpriteRenderer>();
        return disparo;
    }

    static GameObject Particulas() {
        GameObject particulas = Host.Prefab("particulasImpacto");
        particulas.AddComponent<ParticleSystem>();
        return particulas;
    }

    static GameObject Item(GameObject item, items.tipoItem tipo, Calveno datos) {
        item.AddComponent<CircleCollider2D>();
        items componente = item.AddComponent<items>();
        componente.itemActual = tipo;
        componente.speed = 3;
        componente.DatosJugador = datos;
        return item;
    }

    /// <summary>
    /// A line is keys and a frame count: "d 30" holds right for 30 frames. a/d/w/s are the axes,
    /// f is Fire1, j is Jump and p the pause key, pressed on the first frame; an empty line is one
    /// frame. It stops early when the game quits or asks for another scene.
    /// </summary>
    public void Jugar(string linea) {
        int frames = 1;
        foreach (string parte in linea.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            if (int.TryParse(parte, out int numero)) {
                frames = numero;
                continue;
            }
            foreach (char tecla in parte) {
                switch (tecla) {
                    case 'a': Host.axes["Horizontal"] = -1; break;
                    case 'd': Host.axes["Horizontal"] = 1; break;
                    case 'w': Host.axes["Vertical"] = 1; break;
                    case 's': Host.axes["Vertical"] = -1; break;
                    case 'f': Host.Press("Fire1"); break;
                    case 'j': Host.Press("Jump"); break;
                    case 'p': Host.Press("p"); break;
                }
            }
        }
        for (int i = 0; i < frames && !Host.quit && Host.loadedScene == null; i++) {
            Host.Frame();
        }
        Host.axes.Clear();
    }

    // Lo que ve el jugador: tiempo, vidas, barra de salud y puntos
    public string Hud() =>
        $"{textoTiempo.text} | {textoVidas.text} | salud {barra.fillAmount:0.00} | {nombre.text} {textoPuntos.text} | jugador {(Vector2)jugador.transform.position}";
}

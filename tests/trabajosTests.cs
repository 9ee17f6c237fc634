/*
 * Tests, one per job, each starting from an empty scene through the base class and driven either
 * by the level's Jugar script or by Host.Frame and Host.Frames. They read positions, health,
 * points, texts, active flags, played clips and the requested scene name. The asserts treat 50
 * frames as one second, as the countdown test shows, so frame counts sit just before or after each
 * timer; 49 and 51 frames around a 1 s delay, for example. Numbered fields are filled through
 * reflection with GetField. Changes to the UI culture or the default web proxy are undone in
 * finally blocks.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of JOBS.md, started as the engine starts it.
/// </summary>
public class trabajosTests : escena {

    /// <summary>
    /// Fetched from the level each time, so it reads null-safe only while ignacio exists.
    /// </summary>
    static ignacioComportamiento Ignacio(nivel n) => n.ignacio.GetComponent<ignacioComportamiento>();

    [Fact]
    public void Trabajo01_MoverYDisparar() {
        nivel n = Nivel(enemigos: true);
        n.moneda.SetActive(false);
        Mover(n.ignacio, 9, 0);
        // Thirty frames holding right at the base speed of 8 give 8 × 30 × 0.02 = 4.8.
        n.Jugar("d 30");
        Assert.Equal(4.8f, n.jugador.transform.position.x, 3);
        // La pulsacion se gasta en el siguiente paso de fisicas
        n.Jugar("f 2");
        GameObject disparo = GameObject.Find("rabano(Clone)");
        // The shot is born exactly at the player's disparador.
        Assert.Equal(n.control.disparador.position, disparo.transform.position);
        // Nace tocando al jugador, sigue volando y da a ignacio
        n.Jugar("15");
        // Half of ignacio's bar is gone and 5 points are earned, the same marks the ignacio job
        // test gets from RecibeDamage(50).
        Assert.Equal(0.5f, Ignacio(n).barraSalud.fillAmount, 3);
        Assert.Equal(5, n.estado.puntos);
        Assert.True(disparo != null);
        n.Jugar("30");
        // The shot lives on after hitting ignacio and is gone within the next 30 frames.
        Assert.True(disparo == null);

        n.Jugar("a 5");
        // Moving left turns the player round 180 degrees on y as well as moving it.
        Assert.Equal(180, n.jugador.transform.eulerAngles.y);
        Assert.True(n.jugador.transform.position.x < 4.8f);
        n.Jugar("f");
        n.Jugar("f");
        // Two presses on consecutive frames leave a single shot in the scene.
        Assert.Equal(1, Cuantos("rabano(Clone)"));
        float salida = GameObject.Find("rabano(Clone)").transform.position.x;
        n.Jugar("10");
        // Two units left in ten frames is a speed of 2 / (10 × 0.02) = 10, leftward because the
        // player faces left.
        Assert.Equal(salida - 2, GameObject.Find("rabano(Clone)").transform.position.x, 3);

        n.Jugar("30");
        // After 30 quiet frames, j fires a triple shot; two of the three start at disparadorDos
        // and disparadorTres.
        n.Jugar("j 2");
        List<Vector3> posiciones = Host.Scene().Where(g => g.name == "rabano(Clone)").Select(g => g.transform.position).ToList();
        Assert.Equal(3, posiciones.Count);
        Assert.Contains(n.control.disparadorDos.position, posiciones);
        Assert.Contains(n.control.disparadorTres.position, posiciones);
    }

    [Fact]
    public void Trabajo02_SaludVidasMuerteYRespawn() {
        nivel n = Nivel();
        n.Jugar("");
        // 30 damage leaves 70, and the bar reads 70 / 100 = 0.7.
        n.estado.RecibeDamage(30);
        Assert.Equal(70, n.estado.salud);
        Assert.Equal(0.7f, n.barra.fillAmount, 3);

        Mover(n.jugador, 3, 0);
        // 90 damage on 70 health kills. Both bars read 0, a life is lost, icon 3 goes, and control
        // and the body collider turn off until respawn.
        n.estado.RecibeDamage(90);
        Assert.Equal(0, n.barra.fillAmount);
        Assert.Equal(0, n.estado.barraSaludDos.fillAmount);
        Assert.Equal("X2", n.textoVidas.text);
        Assert.True(GameObject.Find("3") == null);
        Assert.False(n.control.enabled);
        Assert.False(n.jugador.GetComponent<CapsuleCollider2D>().enabled);
        // 1.5 s, la espera del fundido (0.5 s) y 1 s mas
        n.Jugar("140");
        Assert.Equal(3, n.jugador.transform.position.x);
        Assert.Equal(1, GameObject.Find("fundido").GetComponent<Image>().color.a);
        n.Jugar("12");
        Assert.Equal(Vector3.zero, n.jugador.transform.position);
        Assert.Equal(100, n.estado.salud);
        Assert.True(n.control.enabled);
        Assert.Equal(1, Advertisement.shown);

        // Falling below y -100 also costs a life.
        Mover(n.jugador, 0, -101);
        n.Jugar("");
        Assert.Equal("X1", n.textoVidas.text);
        // 160 frames (3.2 s) pass the respawn; then the last life goes.
        n.Jugar("160");
        n.estado.RecibeDamage(100);
        n.Jugar("99");
        // After 99 frames (1.98 s) no scene is requested yet; two more (2.02 s) ask for game over,
        // so it waits 2 s.
        Assert.Null(Host.loadedScene);
        n.Jugar("2");
        Assert.Equal("03gameOver", Host.loadedScene);
    }

    [Fact]
    public void Trabajo03_CuentaAtras() {
        nivel n = Nivel();
        // 3725 s is 1 h 2 min 5 s, shown as 1:02.
        n.estado.tiempo = 3725;
        n.Jugar("");
        Assert.Equal("time: 1:02", n.textoTiempo.text);
        // Un segundo de juego quita uno
        n.estado.tiempo = 100;
        n.Jugar("50");
        Assert.Equal(99, n.estado.tiempo, 3);
        // 0.01 s runs out within one 0.02 s frame. Health drops to 0 and the clock stops, so later
        // frames leave it where it stopped.
        n.estado.tiempo = 0.01f;
        n.Jugar("");
        Assert.Equal(0, n.estado.salud);
        Assert.False(n.estado.tiempoEsActivo);
        float parado = n.estado.tiempo;
        n.Jugar("10");
        Assert.Equal(parado, n.estado.tiempo);
    }

    [Fact]
    public void Trabajo04_PuntosYRecogidas() {
        nivel n = Nivel(enemigos: true);
        // Ignacio is off, but the coin of the level stays on for the player to collect.
        n.ignacio.SetActive(false);
        // Puntos que el asset trae de otro nivel
        n.datos.puntuacionJugador = 120;
        n.Jugar("");
        Assert.Equal("120", n.textoPuntos.text);
        Assert.Equal(120, n.estado.puntos);
        // Collecting the coin adds 50 to 120. The level points, the stored asset score and the
        // text all agree.
        n.Jugar("100");
        Assert.True(n.moneda == null);
        Assert.Equal(170, n.estado.puntos);
        Assert.Equal(170, n.datos.puntuacionJugador);
        Assert.Equal("170", n.textoPuntos.text);

        n.estado.salud = 90;
        // The health item dropped on the player brings 90 back to 100 with a full bar and adds 10
        // to the stored score.
        Object.Instantiate(Ignacio(n).itemSalud, n.jugador.transform.position, Quaternion.identity);
        n.Jugar("");
        Assert.Equal(100, n.estado.salud);
        Assert.Equal(180, n.datos.puntuacionJugador);
        Assert.Equal(1f, n.barra.fillAmount);

        // Negative points in either place are clamped to 0 by RedibujarMonedas, text included.
        n.estado.puntos = -10;
        n.datos.puntuacionJugador = -20;
        n.estado.RedibujarMonedas();
        Assert.Equal(0, n.estado.puntos);
        Assert.Equal(0, n.datos.puntuacionJugador);
        Assert.Equal("0", n.textoPuntos.text);
    }

    [Fact]
    public void Trabajo05_RelojVelocidadYEscudo() {
        nivel n = Nivel();
        n.Jugar("");
        n.estado.tiempo = 100;
        // The clock sits on the player at the origin. Touching it restores the starting time, adds
        // 50 points and hides it.
        itemReloj reloj = Objeto("reloj", radio: 0.5f).AddComponent<itemReloj>();
        reloj.tiempoReactivar = 1;
        reloj.DatosJugador = n.datos;
        n.Jugar("");
        Assert.Equal(n.estado.tiempoStart, n.estado.tiempo);
        Assert.Equal(50, n.datos.puntuacionJugador);
        Assert.False(reloj.gameObject.activeSelf);
        // Moved away so it cannot fire again on reappearing; after 50 frames, its 1 s
        // tiempoReactivar, it is back.
        Mover(reloj.gameObject, 20, 0);
        n.Jugar("50");
        Assert.True(reloj.gameObject.activeSelf);

        // The speed item doubles the base 8 to 16 for 1 s. Its 5 s reactivation keeps it from
        // firing again while the player still stands on it.
        itemVelocidad rayo = Objeto("velocidad", radio: 0.5f).AddComponent<itemVelocidad>();
        rayo.tiempoReactivar = 5;
        rayo.tiempoRestaurarVelocidad = 1;
        rayo.DatosJugador = n.datos;
        n.Jugar("");
        Assert.Equal(16, n.control.velocidad);
        n.Jugar("50");
        Assert.Equal(8, n.control.velocidad);

        // The shield is a child of the player with radius 2. Its collider is off after the first
        // frame until an item turns the shield on.
        GameObject escudo = nivel.Hijo("escudoFuerza", n.jugador);
        escudo.AddComponent<CircleCollider2D>().radius = 2;
        escudo.AddComponent<SpriteRenderer>();
        escudoFuerza fuerza = escudo.AddComponent<escudoFuerza>();
        fuerza.damage = 20;
        fuerza.fuerzaEmpuje = 5;
        n.Jugar("");
        Assert.False(escudo.GetComponent<CircleCollider2D>().enabled);
        itemEscudoFuerza item = Objeto("itemEscudo", radio: 0.5f).AddComponent<itemEscudoFuerza>();
        item.tiempoReactivarItem = 5;
        item.tiempoDesactivacionEscudo = 1;
        item.DatosJugador = n.datos;
        n.estado.salud = 40;
        // The shield item restores health to 100 from 40, and while the shield holds, 30 damage is
        // ignored.
        n.Jugar("");
        Assert.True(escudo.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(100, n.estado.salud);
        n.estado.RecibeDamage(30);
        n.Jugar("");
        Assert.Equal(100, n.estado.salud);
        // El escudo empuja y dania al enemigo que toca
        n.ignacio.SetActive(true);
        // At x 2.5 ignacio overlaps the radius-2 shield. It takes 20 damage, so its bar reads 0.8,
        // is pushed upward, and its own damage collider goes off.
        Mover(n.ignacio, 2.5f, 0);
        n.Jugar("");
        Assert.Equal(0.8f, Ignacio(n).barraSalud.fillAmount, 3);
        Assert.True(n.ignacio.GetComponent<Rigidbody2D>().velocity.y > 0);
        Assert.False(n.ignacio.transform.Find("ignatiusDania").GetComponent<CapsuleCollider2D>().enabled);
        // 50 frames is the 1 s tiempoDesactivacionEscudo, after which the shield collider and the
        // escudoDeFuerza flag are off.
        n.Jugar("50");
        Assert.False(escudo.GetComponent<CircleCollider2D>().enabled);
        Assert.False(n.estado.escudoDeFuerza);
    }

    [Fact]
    public void Trabajo05_EscudoInicialYDesactivarEscudo() {
        nivel n = Nivel();
        // The starting shield begins hidden with its collider off, 40 away so the player never
        // touches it.
        GameObject inicial = Objeto("escudoInicial", 40, 0, 1);
        inicial.GetComponent<CircleCollider2D>().enabled = false;
        inicial.AddComponent<SpriteRenderer>().enabled = false;
        inicial.AddComponent<escudoFuerzaInicial>();
        GameObject escudo = Objeto("escudoFuerza", 60, 0, 1);
        desactivarEscudoFuerza desactivar = escudo.AddComponent<desactivarEscudoFuerza>();
        desactivar.tiempoDesactivar = 1;
        desactivar.escudoFuerza = escudo;
        // A tagged item overlaps the shield at x 60, and desactivarEscudoFuerza switches that
        // shield off within 52 frames (1.04 s) without logging errors.
        Objeto("item", 60, 0, 0.5f, "itemEscudoFuerza");
        n.Jugar("52");
        Assert.False(escudo.activeSelf);
        Assert.False(escudo.GetComponent<CircleCollider2D>().enabled);
        Assert.Empty(Host.errors);
        // At 120 frames (2.4 s) the starting shield is still hidden; at 130 (2.6 s) it shows with
        // its collider on.
        n.Jugar("68");
        Assert.False(inicial.GetComponent<SpriteRenderer>().enabled);
        n.Jugar("10");
        Assert.True(inicial.GetComponent<SpriteRenderer>().enabled);
        Assert.True(inicial.GetComponent<CircleCollider2D>().enabled);
        // Still visible at 370 frames (7.4 s); at 380 (7.6 s) its collider is off, the 2.5 s to
        // 7.5 s window the comment below names for deaths.
        n.Jugar("240");
        Assert.True(inicial.GetComponent<SpriteRenderer>().enabled);
        n.Jugar("10");
        Assert.False(inicial.GetComponent<CircleCollider2D>().enabled);
        // Una muerte con vidas lo vuelve a mostrar una vez, de 2.5 s a 7.5 s despues
        n.estado.RecibeDamage(100);
        n.Jugar("130");
        Assert.True(inicial.GetComponent<SpriteRenderer>().enabled);
        n.Jugar("250");
        Assert.False(inicial.GetComponent<SpriteRenderer>().enabled);
        // 530 frames after the death it stays hidden, so the window opens once per death.
        n.Jugar("150");
        Assert.False(inicial.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void Trabajo06_Ignacio() {
        nivel n = Nivel(enemigos: true);
        n.moneda.SetActive(false);
        ignacioComportamiento ic = Ignacio(n);
        // 270 frames (5.4 s) bring the attack trigger but no shout yet; 25 frames more (5.9 s) one
        // shout has been made.
        n.Jugar("270");
        Assert.Contains("ataque", n.ignacio.GetComponent<Animator>().triggers);
        Assert.Equal(0, Cuantos("gritoSordo(Clone)"));
        n.Jugar("25");
        Assert.Equal(1, Cuantos("gritoSordo(Clone)"));
        n.Jugar("100");
        // Within the next 100 frames the shout hits the player for 20.
        Assert.Equal(80, n.estado.salud);

        // Touching the player does 10 more and throws it up with a y velocity of 25.
        Mover(n.ignacio, 0.5f, 0);
        n.Jugar("");
        Assert.Equal(70, n.estado.salud);
        Assert.Equal(25, n.jugador.GetComponent<Rigidbody2D>().velocity.y);

        // 50 damage halves the bar and gives 5 points.
        ic.RecibeDamage(50);
        Assert.Equal(0.5f, ic.barraSalud.fillAmount, 3);
        Assert.Equal(5, n.estado.puntos);
        // Setting both drop chances to 1 makes a coin certain. The killing 50 damage adds 15 more,
        // 5 + 15 = 20.
        ic.porcentajeSoltar = 1;
        ic.porcentajeMoneda = 1;
        ic.RecibeDamage(50);
        Assert.Equal(20, n.estado.puntos);
        Assert.Equal(1, Cuantos("itemMoneda(Clone)"));
        // The body remains through 50 frames (1 s) and is gone by 60 (1.2 s).
        n.Jugar("50");
        Assert.True(n.ignacio != null);
        n.Jugar("10");
        Assert.True(n.ignacio == null);
    }

    [Fact]
    public void Trabajo07_Ignatius() {
        nivel n = Nivel();
        // Ignatius starts at (6, 8), 10 from the player at the origin. Its shot point sits 1.5
        // below and left of it.
        GameObject ignatius = Objeto("ignatius", 6, 8, 0.5f, "enemigo");
        ignatius.AddComponent<Rigidbody2D>();
        ignatius.AddComponent<Animator>();
        ignatius.AddComponent<AudioSource>();
        nivel.Hijo("disparador", ignatius, -1.5f, -1.5f);
        GameObject dania = nivel.Hijo("dania", ignatius);
        dania.AddComponent<CircleCollider2D>().radius = 0.4f;
        dania.AddComponent<ignatiusDamage>().damage = 15;
        ignatius.AddComponent<ignatiusDisparo>().prefabDisparo = Host.Prefab("bolaFuego");
        ignatius.AddComponent<ignatiusPersigue>().speed = 1;
        enemigoEstado estado = ignatius.AddComponent<enemigoEstado>();
        estado.porcentajeSoltar = estado.porcentajeMoneda = 1;
        estado.itemMoneda = Host.Prefab("moneda");
        ignatius.AddComponent<ignatiusScript>();
        // 260 frames (5.2 s) bring the attack trigger. At 300 (6 s) one fireball exists, and at
        // speed 1 for 6 s it has closed from 10 to 4.
        n.Jugar("260");
        Assert.Contains("ataque", ignatius.GetComponent<Animator>().triggers);
        n.Jugar("40");
        Assert.Equal(1, Cuantos("bolaFuego(Clone)"));
        Assert.Equal(4, Vector2.Distance(ignatius.transform.position, n.jugador.transform.position), 1);
        // Tras un muro deja de verle
        GameObject muro = Objeto("muro", radio: 0.5f);
        // The wall sits halfway between the shot point and the player, in the ray's path.
        muro.transform.position = (ignatius.transform.Find("disparador").position + n.jugador.transform.position) / 2;
        n.Jugar("");
        Assert.False(ignatius.GetComponent<ignatiusDisparo>().puedoDisparar);
        Object.Destroy(muro);
        // Llega al jugador y se le sienta encima: su disparador pasa por dentro del jugador
        n.Jugar("200");
        Assert.Equal(85, n.estado.salud);
        Assert.Equal(0, Vector2.Distance(ignatius.transform.position, n.jugador.transform.position), 3);
        Assert.Empty(Host.errors);

        // After the kill, the next frame has stripped its ignatiusScript and enemigoEstado and
        // dropped the certain coin; 60 frames (1.2 s) later it is destroyed.
        estado.RecibeDamage(100);
        n.Jugar("");
        Assert.True(ignatius.GetComponent<ignatiusScript>() == null);
        Assert.True(ignatius.GetComponent<enemigoEstado>() == null);
        Assert.Equal(1, Cuantos("moneda(Clone)"));
        n.Jugar("60");
        Assert.True(ignatius == null);
    }

    [Fact]
    public void Trabajo07_IgnatiusDePractica() {
        nivel n = Nivel();
        // A prefab made through the host. The manager tagged gestionIgnatius at x 30 overlaps an
        // enemy there.
        GameObject practica = Host.Prefab("ignatiusPractice");
        practica.AddComponent<CircleCollider2D>().radius = 0.5f;
        practica.AddComponent<muertePorColliderIgnatius>();
        practica.AddComponent<ignatiusPracticeMuerte>().misCoordenadas = new Vector3(5, 5, 0);
        Objeto("gestion", 30, 0, 1, "gestionIgnatius").AddComponent<gestionIgnatius>().ignatiusPractice = practica;
        Objeto("enemigo", 30, 0, 0.5f, "enemigo");
        n.Jugar("");
        GameObject copia = GameObject.Find("ignatiusPractice(Clone)");
        // The first frame places a copy at the origin.
        Assert.Equal(Vector3.zero, copia.transform.position);

        // Falling to y -30 destroys the copy and makes a copy of it at misCoordenadas, hence the
        // doubled (Clone) name.
        Mover(copia, 0, -30);
        n.Jugar("");
        Assert.True(copia == null);
        GameObject vuelta = GameObject.Find("ignatiusPractice(Clone)(Clone)");
        Assert.Equal(new Vector3(5, 5, 0), vuelta.transform.position);

        Mover(vuelta, 30, 0);
        // On the manager and the enemy at x 30, the new copy survives 2 frames and is gone by 4.
        n.Jugar("2");
        Assert.True(vuelta != null);
        n.Jugar("2");
        Assert.True(vuelta == null);
    }

    [Fact]
    public void Trabajo08_TioLaVara() {
        nivel n = Nivel();
        GameObject prefab = Host.Prefab("tioLaVara");
        // The prefab is tagged enemigoDos with radius 0.8 and never drops anything.
        prefab.tag = "enemigoDos";
        prefab.AddComponent<CircleCollider2D>().radius = 0.8f;
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<Animator>();
        prefab.AddComponent<AudioSource>();
        prefab.AddComponent<tioLaVaraComportamiento>().porcentajeSoltar = 0;
        miInstanciadorTioLaVara instanciador = Objeto("instanciador", radio: 0.5f).AddComponent<miInstanciadorTioLaVara>();
        instanciador.prefabTioLaVara = prefab;
        instanciador.misCoordenadas = new Vector3(6, 0, 0);
        // The spawner at the origin overlaps the player and makes one copy at misCoordenadas (6,
        // 0).
        n.Jugar("");
        GameObject tio = GameObject.Find("tioLaVara(Clone)");
        Assert.Equal(new Vector3(6, 0, 0), tio.transform.position);
        tioLaVaraComportamiento estado = tio.GetComponent<tioLaVaraComportamiento>();

        n.Jugar("25");
        // A shot fired after half a second hits the copy, leaving 50 health.
        n.Jugar("f 25");
        Assert.Equal(50, estado.salud);
        // Roller and shield wait far off for one frame, then are moved onto the copy.
        GameObject rodillo = Objeto("rodillo", 20, 20, 0.5f);
        rodillo.AddComponent<Animator>();
        rodillo.AddComponent<rodillo>().damage = 30;
        GameObject escudo = Objeto("escudo", 20, -20, 0.5f);
        escudo.AddComponent<SpriteRenderer>();
        escudo.AddComponent<escudoFuerza>().damage = 20;
        n.Jugar("");
        Mover(rodillo, tio.transform.position.x, 0);
        n.Jugar("");
        // The roller's 30 damage takes 50 to 20.
        Assert.Equal(20, estado.salud);
        // The shield's own start-up turns its collider off, as the shield job shows, so it is
        // switched back on here before the 20 damage that kills.
        escudo.GetComponent<CircleCollider2D>().enabled = true;
        Mover(escudo, tio.transform.position.x, 0);
        n.Jugar("");
        Assert.Equal(0, estado.salud);
        // 60 frames (1.2 s) after death the copy is destroyed.
        n.Jugar("60");
        Assert.True(tio == null);
    }

    [Fact]
    public void Trabajo09_PlataformaBonus() {
        nivel n = Nivel();
        // The platform's image child, and both destructors with the default capsule of radius 0.5,
        // sit apart from the enemies at x 50.
        GameObject item = Objeto("plataforma", 10, 0, 0.5f);
        GameObject imagen = nivel.Hijo("imagen", item);
        imagen.AddComponent<CapsuleCollider2D>();
        GameObject destructor = Objeto("destructor", 30, 10);
        destructor.AddComponent<CapsuleCollider2D>();
        destructor.AddComponent<destructorEnemigo>();
        GameObject destructorDos = Objeto("destructorDos", 30, -10);
        destructorDos.AddComponent<CapsuleCollider2D>();
        destructorDos.AddComponent<destructorEnemigoDos>();
        plataforma bonus = item.AddComponent<plataforma>();
        bonus.imagenItem = imagen;
        bonus.destructorEnemigo = destructor;
        bonus.destructorEnemigoDos = destructorDos;
        bonus.tiempoReactivar = 5;
        bonus.DatosJugador = n.datos;
        GameObject enemigo = Objeto("enemigo", 50, 0, 0.5f, "enemigo");
        GameObject otro = Objeto("otro", 50, -5, 0.5f, "enemigo");
        GameObject enemigoDos = Objeto("enemigoDos", 50, 5, 0.5f, "enemigoDos");
        n.Jugar("");
        // The first frame switches the destructors off.
        Assert.False(destructor.activeSelf);

        // Standing on the platform for 2 frames adds 250 to the stored, level and shown points. It
        // hides the image and switches on both destructors.
        Mover(n.jugador, 10, 0);
        n.Jugar("2");
        Mover(n.jugador, 0, 0);
        n.Jugar("3");
        Assert.Equal(250, n.datos.puntuacionJugador);
        Assert.Equal(250, n.estado.puntos);
        Assert.Equal("250", n.textoPuntos.text);
        Assert.False(imagen.activeSelf);
        Assert.True(destructor.activeSelf && destructorDos.activeSelf);
        // Each tagged enemy is moved onto its destructor, while otro stays at (50, -5).
        Mover(enemigo, 30, 10);
        Mover(enemigoDos, 30, -10);
        n.Jugar("24");
        // Between 24 and 26 frames all three are gone, otro included though it touched nothing.
        Assert.True(otro != null);
        n.Jugar("2");
        Assert.True(enemigo == null && otro == null && enemigoDos == null);
        // The destructors last until between 146 frames (2.92 s) and 156 (3.12 s) after the step.
        n.Jugar("115");
        Assert.True(destructor.activeSelf);
        n.Jugar("10");
        Assert.False(destructor.activeSelf);
        // After 256 frames (5.12 s), past tiempoReactivar 5, the image and itemActivo are back and
        // a second step adds another 250.
        n.Jugar("100");
        Assert.True(imagen.activeSelf && bonus.itemActivo);
        Mover(n.jugador, 10, 0);
        n.Jugar("2");
        Assert.Equal(500, n.datos.puntuacionJugador);
        Assert.Equal(500, n.estado.puntos);
        Assert.Equal("500", n.textoPuntos.text);

        // The fade image starts transparent and the message hidden.
        GameObject fundido = Objeto("fundidoDos");
        Image imagenFundido = fundido.AddComponent<Image>();
        imagenFundido.color = new Color(1, 1, 1, 0);
        fundido.AddComponent<fundidoDos>();
        GameObject mensaje = Objeto("ranciusFlipaBoom");
        mensaje.SetActive(false);
        gestorPlataformaBoom boom = Objeto("boom", -10, 0, 0.5f).AddComponent<gestorPlataformaBoom>();
        boom.ranciusFlipaBoom = mensaje;
        boom.tiempoEsconderRancius = 1;
        Mover(n.jugador, -10, 0);
        n.Jugar("");
        // Touching the boom item shows the message; after 10 frames the fade reads 0.44 alpha.
        Assert.True(mensaje.activeSelf);
        n.Jugar("10");
        Assert.Equal(0.44f, imagenFundido.color.a, 3);
        // After 60 frames, past the 1 s tiempoEsconderRancius, the message hides and the fade is
        // transparent again.
        n.Jugar("50");
        Assert.False(mensaje.activeSelf);
        Assert.Equal(0, imagenFundido.color.a);
    }

    [Fact]
    public void Trabajo10_Rodillos() {
        nivel n = Nivel();
        rodillo[] rodillos = new rodillo[4];
        interruptor[] interruptores = new interruptor[4];
        for (int i = 0; i < 4; i++) {
            // Rollers at (20 + 5i, 20) with switches at (-20 - 5i, 0), so the player touches only
            // one at a time.
            GameObject r = Objeto("rodillo" + i, 20 + 5 * i, 20, 0.5f);
            r.AddComponent<Animator>();
            rodillos[i] = r.AddComponent<rodillo>();
            rodillos[i].posFinal = new Vector3(0, 22, 0);
            rodillos[i].direccion = Vector3.up;
            rodillos[i].damageJugador = 10;
            rodillos[i].damage = 30;
            rodillos[i].fuerzaEmpuje = 5;
            GameObject s = Objeto("interruptor" + i, -20 - 5 * i, 0, 0.5f);
            s.AddComponent<Animator>();
            interruptores[i] = s.AddComponent<interruptor>();
            interruptores[i].rodillo = r;
            interruptores[i].audioRodillo = Objeto("audio" + i);
            interruptores[i].audioRodillo.AddComponent<AudioSource>();
        }
        AudioSource musica = interruptores[0].audioRodillo.GetComponent<AudioSource>();
        Mover(n.jugador, -20, 0);
        // The switch at -20 starts roller 0 at speed 6, its animator and the switch's audio.
        n.Jugar("");
        Assert.Equal(6, rodillos[0].velocidad);
        Assert.True(rodillos[0].miAnimador.enabled && musica.isPlaying);
        List<float> alturas = new List<float>();
        for (int i = 0; i < 60; i++) {
            n.Jugar("");
            alturas.Add(rodillos[0].transform.position.y);
        }
        // Over 60 frames roller 0 goes between its start at y 20 and posFinal at y 22.
        Assert.InRange(alturas.Max(), 21.9f, 22.2f);
        Assert.InRange(alturas.Min(), 19.8f, 20.1f);
        // Leaving and touching the switch again turns it off: speed 0 and audio stopped.
        Mover(n.jugador, 0, 0);
        n.Jugar("");
        Mover(n.jugador, -20, 0);
        n.Jugar("");
        Assert.Equal(0, rodillos[0].velocidad);
        Assert.False(musica.isPlaying);

        // At (30, 21) the player meets roller 2 and loses its damageJugador of 10.
        Mover(n.jugador, 30, 21);
        n.Jugar("");
        Assert.Equal(90, n.estado.salud);
        n.ignacio.SetActive(true);
        // On roller 3 ignacio takes 30, so its bar reads 0.7, and is pushed up at the roller's
        // fuerzaEmpuje of 5.
        Mover(n.ignacio, rodillos[3].transform.position.x, rodillos[3].transform.position.y);
        n.Jugar("");
        Assert.Equal(0.7f, Ignacio(n).barraSalud.fillAmount, 3);
        Assert.Equal(5, n.ignacio.GetComponent<Rigidbody2D>().velocity.y);

        foreach (rodillo r in rodillos) {
            r.velocidad = 6;
        }
        // Fields rodillo1 to rodillo4 and interruptor1 to interruptor4 are set through reflection.
        // Touching this one stops every roller and clears every switch flag.
        desactivaRodillos todos = Objeto("desactiva", 0, -10, 0.5f).AddComponent<desactivaRodillos>();
        for (int i = 0; i < 4; i++) {
            typeof(desactivaRodillos).GetField("rodillo" + (i + 1)).SetValue(todos, rodillos[i].gameObject);
            typeof(desactivaRodillos).GetField("interruptor" + (i + 1)).SetValue(todos, interruptores[i].gameObject);
            interruptores[i].miInterruptor = true;
        }
        Mover(n.jugador, 0, -10);
        n.Jugar("");
        Assert.All(rodillos, r => Assert.Equal(0, r.velocidad));
        Assert.All(interruptores, s => Assert.False(s.miInterruptor));

        GameObject cesta = Objeto("cesta", 0, -20, 0.5f);
        cestaMurosInvisiblesPlayer muros = cesta.AddComponent<cestaMurosInvisiblesPlayer>();
        muros.tiempoOcultar = 1;
        muros.tiempoMostrar = 1;
        Mover(n.jugador, 0, -20);
        // Standing in the basket hides it after 51 frames, past tiempoOcultar 1. Leaving brings it
        // back within 50.
        n.Jugar("51");
        Assert.False(cesta.activeSelf);
        Mover(n.jugador, 0, 0);
        n.Jugar("50");
        Assert.True(cesta.activeSelf);
    }

    [Fact]
    public void Trabajo11_Jerry() {
        nivel n = Nivel();
        Image barra = nivel.Hijo("barraSalud", Objeto("CanvasJerry")).AddComponent<Image>();
        GameObject gracias500 = Objeto("jerryAgradece500"), gracias = Objeto("jerryAgradece"), bolsa = Objeto("bolsa");
        GameObject jerry = Objeto("jerry", 10, 0, 0.5f);
        jerry.AddComponent<Animator>();
        jerry.AddComponent<AudioSource>();
        jerryComportamiento j = jerry.AddComponent<jerryComportamiento>();
        j.bolsaMonedas = bolsa;
        j.tiempoRestaurar = 2;
        j.DatosJugador = n.datos;
        n.datos.puntuacionJugador = 1200;
        n.Jugar("");
        // With 1200 stored points the bar starts at a quarter and nothing is shown.
        Assert.Equal(0.25f, barra.fillAmount);
        Assert.False(gracias500.activeSelf || gracias.activeSelf || bolsa.activeSelf);

        Mover(n.jugador, 10, 0);
        // Touching takes 500 (1200 to 700), shows the bag and the 500 thanks, and fills the bar.
        n.Jugar("");
        Assert.Equal(700, n.datos.puntuacionJugador);
        Assert.Equal("700", n.textoPuntos.text);
        Assert.True(bolsa.activeSelf && gracias500.activeSelf);
        Assert.False(gracias.activeSelf);
        Assert.Equal(1f, barra.fillAmount);
        // After 100 frames, the 2 s tiempoRestaurar, all of it returns to the starting state.
        n.Jugar("100");
        Assert.False(bolsa.activeSelf || gracias500.activeSelf);
        Assert.Equal(0.25f, barra.fillAmount);

        GameObject bolsaPractica = Objeto("bolsaPractica");
        GameObject practica = Objeto("jerryPractica", 20, 0, 0.5f);
        practica.AddComponent<Animator>();
        practica.AddComponent<AudioSource>();
        jerryPractice p = practica.AddComponent<jerryPractice>();
        p.bolsaMonedas = bolsaPractica;
        p.tiempoRestaurar = 2;
        // One frame starts the practice copy before the player touches it. It shows its bag and
        // fills the bar but takes no points, leaving 700.
        n.Jugar("");
        Mover(n.jugador, 20, 0);
        n.Jugar("");
        Assert.True(bolsaPractica.activeSelf);
        Assert.Equal(1f, barra.fillAmount);
        Assert.Equal(700, n.datos.puntuacionJugador);
        n.Jugar("100");
        Assert.False(bolsaPractica.activeSelf);
    }

    [Fact]
    public void Trabajo12_TutorialYCarteles() {
        nivel n = Nivel();
        AudioSource oido = n.jugador.GetComponent<AudioSource>();
        detectorJugador detector = Objeto("detector", 10, 0, 0.5f).AddComponent<detectorJugador>();
        // With itemDos set, only the clock explanation begins hidden.
        detector.itemDos = true;
        detector.explicacionItemBoom = Objeto("boom");
        detector.explicacionItemReloj = Objeto("relojExplicado");
        detector.explicacionItemSillaLoca = Objeto("silla");
        detector.explicacionItemEscudoMagnetico = Objeto("escudo");
        detector.explicacionItemReloj.SetActive(false);
        interruptorTutorial tutorial = Objeto("tutorial", 20, 0, 0.5f).AddComponent<interruptorTutorial>();
        tutorial.explicacionDesactivado = Objeto("desactivado");
        tutorial.explicacionActivado = Objeto("activado");
        GameObject globo = Objeto("globo");
        Objeto("globos", 30, 0, 0.5f).AddComponent<script_ColliderItemGlobos>().miItem = globo;
        elRanciusScript rancius = Objeto("rancius", 40, 0, 0.5f).AddComponent<elRanciusScript>();
        rancius.ranciusUno = Objeto("uno");
        rancius.ranciusDos = Objeto("dos");
        rancius.ranciusTres = Objeto("tres");
        rancius.pedid = new AudioClip { name = "pedid" };
        GameObject echenique = Objeto("echenique", 50, 0, 0.5f);
        sonidoEchenique sonido = echenique.AddComponent<sonidoEchenique>();
        sonido.miSonidoEchenique = new AudioClip { name = "echenique" };
        sonido.tiempoRestaurarCollider = 1;
        itemSubeBaja sube = Objeto("subeBaja", 0, 30).AddComponent<itemSubeBaja>();
        sube.posFinal = new Vector3(0, 31, 0);
        sube.direccion = Vector3.up;
        n.Jugar("");
        Assert.False(rancius.ranciusUno.activeSelf);
        Assert.True(tutorial.explicacionDesactivado.activeSelf && !tutorial.explicacionActivado.activeSelf);

        // Touching shows the clock explanation; leaving hides it and the boom one.
        Mover(n.jugador, 10, 0);
        n.Jugar("");
        Assert.True(detector.explicacionItemReloj.activeSelf);
        Mover(n.jugador, 0, 0);
        n.Jugar("");
        Assert.False(detector.explicacionItemReloj.activeSelf || detector.explicacionItemBoom.activeSelf);

        // Touching the tutorial switch shows the activated text. It holds at 249 frames (4.98 s)
        // and reverts by 251 (5.02 s).
        Mover(n.jugador, 20, 0);
        n.Jugar("");
        Assert.True(tutorial.explicacionActivado.activeSelf && !tutorial.explicacionDesactivado.activeSelf);
        Mover(n.jugador, 0, 0);
        n.Jugar("249");
        Assert.True(tutorial.explicacionActivado.activeSelf);
        n.Jugar("2");
        Assert.True(tutorial.explicacionDesactivado.activeSelf && !tutorial.explicacionActivado.activeSelf);

        // The balloon item shows only while the player is inside.
        Mover(n.jugador, 30, 0);
        n.Jugar("");
        Assert.True(globo.activeSelf);
        Mover(n.jugador, 0, 0);
        n.Jugar("");
        Assert.False(globo.activeSelf);

        // Entering shows the first message and plays pedid on the player's AudioSource. Each 150
        // frames (3 s) moves to the next message, and leaving hides the third.
        Mover(n.jugador, 40, 0);
        n.Jugar("");
        Assert.True(rancius.ranciusUno.activeSelf);
        Assert.Contains(rancius.pedid, oido.played);
        n.Jugar("150");
        Assert.True(rancius.ranciusDos.activeSelf && !rancius.ranciusUno.activeSelf);
        n.Jugar("150");
        Assert.True(rancius.ranciusTres.activeSelf && !rancius.ranciusDos.activeSelf);
        Mover(n.jugador, 0, 0);
        n.Jugar("");
        Assert.False(rancius.ranciusTres.activeSelf);

        // Entering then leaving plays the clip on the player and hides the object; 50 frames, its
        // 1 s tiempoRestaurarCollider, bring it back.
        Mover(n.jugador, 50, 0);
        n.Jugar("");
        Mover(n.jugador, 0, 0);
        n.Jugar("");
        Assert.Contains(sonido.miSonidoEchenique, oido.played);
        Assert.False(echenique.activeSelf);
        n.Jugar("50");
        Assert.True(echenique.activeSelf);

        List<float> alturas = new List<float>();
        // Over 100 frames the platform goes between y 30 and posFinal at y 31.
        for (int i = 0; i < 100; i++) {
            n.Jugar("");
            alturas.Add(sube.transform.position.y);
        }
        Assert.InRange(alturas.Max(), 30.9f, 31.1f);
        Assert.InRange(alturas.Min(), 29.9f, 30.1f);
    }

    [Fact]
    public void Trabajo13_MensajesDePuntos() {
        Calveno datos = ScriptableObject.CreateInstance<Calveno>();
        datos.puntuacionJugador = 15000;
        miRanciusManagerTres promo = Objeto("promo").AddComponent<miRanciusManagerTres>();
        promo.ranciusPromo = Objeto("ranciusPromo");
        promo.tiempoOcultar = 1;
        mostrarRanciusFinal final = Objeto("final").AddComponent<mostrarRanciusFinal>();
        final.ranciusFinal = Objeto("ranciusFinal");
        // The promotion hides after tiempoOcultar 1, between 49 and 51 frames, and the final
        // message is gone by then too.
        promo.MostrarRanciusPromo();
        final.MostrarRanciusFinal();
        Host.Frames(49);
        Assert.True(promo.ranciusPromo.activeSelf && final.ranciusFinal.activeSelf);
        Host.Frames(2);
        Assert.False(promo.ranciusPromo.activeSelf || final.ranciusFinal.activeSelf);

        miRanciusManagerDos hitos = Objeto("hitos").AddComponent<miRanciusManagerDos>();
        hitos.tiempoOcultar = 0.2f;
        // With 15000 points, each of the eight messages, set through reflection as ranciusFlipa1
        // to ranciusFlipa8, shows in turn, 0.2 s apiece. Then the final scene is requested.
        hitos.DatosJugador = datos;
        GameObject[] flipa = new GameObject[8];
        for (int i = 0; i < 8; i++) {
            flipa[i] = Objeto("flipa" + i);
            typeof(miRanciusManagerDos).GetField("ranciusFlipa" + (i + 1)).SetValue(hitos, flipa[i]);
        }
        List<int> orden = new List<int>();
        // The loop stops at the first requested scene. orden records a message only when it
        // differs from the last one, so the assert checks each shows once and in order.
        for (int frame = 0; frame < 200 && Host.loadedScene == null; frame++) {
            Host.Frame();
            foreach (int i in Enumerable.Range(0, 8).Where(i => flipa[i] != null && flipa[i].activeSelf)) {
                if (orden.Count == 0 || orden.Last() != i) orden.Add(i);
            }
        }
        Assert.Equal(Enumerable.Range(0, 8), orden);
        Assert.Equal("04escenaFinal", Host.loadedScene);
    }

    [Fact]
    public void Trabajo14_NombreDelJugador() {
        GameObject caja = Objeto("caja");
        caja.AddComponent<TMP_InputField>().text = "ANA";
        MMPlayLevel1 menu = Objeto("menu").AddComponent<MMPlayLevel1>();
        menu.name = caja;
        Host.Frame();
        // The typed name is stored under username, and the menu scene is requested by the end of
        // the next frame.
        menu.GamePlay();
        Host.Frame();
        Assert.Equal("ANA", PlayerPrefs.GetString("username"));
        Assert.Equal("01menu", Host.loadedScene);

        GameObject canvas = Objeto("CanvasHud");
        TextMeshProUGUI texto = nivel.Hijo("nombreUsuario", canvas).AddComponent<TextMeshProUGUI>();
        playerPrefsNombre nombre = canvas.AddComponent<playerPrefsNombre>();
        CultureInfo antes = CultureInfo.CurrentUICulture;
        try {
            // The stub derives systemLanguage from the UI culture, so en-GB picks the English text
            // on start. The Spanish one needs an explicit redraw after the culture changes.
            CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
            Host.Frame();
            Assert.Equal("ANA has got", texto.text);
            CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
            nombre.RedibujarNombre();
            Assert.Equal("ANA ha conseguido", texto.text);
        } finally {
            CultureInfo.CurrentUICulture = antes;
        }
        nombre.name = Objeto("otraCaja");
        nombre.name.AddComponent<TMP_InputField>().text = "LUIS";
        // SaveData reads whichever input box the field holds now.
        nombre.SaveData();
        Assert.Equal("LUIS", PlayerPrefs.GetString("username"));
    }

    [Fact]
    public void Trabajo15_PuntosAlFinal() {
        Calveno datos = ScriptableObject.CreateInstance<Calveno>();
        datos.puntuacionJugador = 120;
        GameObject hud = Objeto("PuntosCalveno");
        // The object is built inactive and switched on only after its fields are set, so its
        // start-up code finds them.
        hud.SetActive(false);
        TextMeshProUGUI texto = hud.AddComponent<TextMeshProUGUI>();
        PuntosCalveno puntos = hud.AddComponent<PuntosCalveno>();
        puntos.enlacePuntos = texto;
        puntos.DatosJugador = datos;
        hud.SetActive(true);
        SceneManager.LoadScene("04escenaFinal");
        Host.Frame();
        // Loading the final scene leaves this object in place with the stored 120 shown.
        Assert.True(hud != null);
        Assert.Equal("120", texto.text);

        GameObject canvas = Objeto("CanvasHudDos");
        canvas.SetActive(false);
        GameObject etiqueta = nivel.Hijo("PuntosCalveno", canvas);
        PuntosCalveno final = etiqueta.AddComponent<PuntosCalveno>();
        final.enlacePuntos = etiqueta.AddComponent<TextMeshProUGUI>();
        final.DatosJugador = datos;
        TextMeshProUGUI resultado = nivel.Hijo("resultado", canvas).AddComponent<TextMeshProUGUI>();
        // ponerPuntosAlFinal fills resultado under CanvasHudDos from the stored points.
        canvas.SetActive(true);
        Objeto("final").AddComponent<ponerPuntosAlFinal>();
        Host.Frame();
        Assert.Equal("120 puntazos!!!", resultado.text);

        PuntosPersACero reset = Objeto("reset").AddComponent<PuntosPersACero>();
        reset.DatosJugador = datos;
        reset.Reset();
        Assert.Equal(0, datos.puntuacionJugador);
    }

    /// <summary>
    /// Runs a click and one frame, since a requested scene is taken up at the end of the frame, and
    /// returns the scene asked for.
    /// </summary>
    static string Pedida(System.Action clic) {
        clic();
        Host.Frame();
        return Host.loadedScene;
    }

    [Fact]
    public void Trabajo16_MenusYEscenas() {
        Objeto("splash").AddComponent<cargaMenu>();
        // The splash asks for scene 1 between 599 and 601 frames, about 12 s.
        Host.Frames(599);
        Assert.Null(Host.loadedScene);
        Host.Frames(2);
        Assert.Equal("1", Host.loadedScene);
        Assert.Equal("2", Pedida(() => Objeto("a").AddComponent<cargarEscenaPorNumero>().Cargar()));
        Assert.Equal("1", Pedida(() => Objeto("b").AddComponent<clickMenu>().PasarEscena()));
        Assert.Equal("02nivel", Pedida(() => Objeto("c").AddComponent<levelManager>().CargaNivel("02nivel")));
        gestionMenu menu = Objeto("menu").AddComponent<gestionMenu>();
        // The two volume setters write the mixer parameters volMusica and volEfectos.
        menu.miAudioMixer = new AudioMixer();
        menu.ControlVolumenMusica(-20);
        menu.ControlVolumenEfectos(-5);
        Assert.True(menu.miAudioMixer.GetFloat("volMusica", out float musica) && musica == -20);
        Assert.True(menu.miAudioMixer.GetFloat("volEfectos", out float efectos) && efectos == -5);
        Assert.Equal("3", Pedida(() => menu.CargaNivel(3)));
        // Both the menu button and quitar only set the host's quit flag, which is cleared in
        // between to tell them apart.
        menu.BotonQuitar();
        Assert.True(Host.quit);
        Host.quit = false;
        Objeto("quitar").AddComponent<quitar>().QuitarElJuego();
        Assert.True(Host.quit);
    }

    [Fact]
    public void Trabajo17_PanelesDelMenu() {
        string[] nombres = { "miCuadroTexto", "yaLoHeLeido", "novedadesVersion", "botonA", "botonB", "botonC", "botonD", "botonE", "botonF" };
        Dictionary<string, GameObject> paneles = nombres.ToDictionary(x => x, x => Objeto(x));
        paneles["miCuadroTexto"].SetActive(false);
        paneles["yaLoHeLeido"].SetActive(false);
        elCuadroTexto abrir = Objeto("abrir").AddComponent<elCuadroTexto>();
        restablecerBotones cerrar = Objeto("cerrar").AddComponent<restablecerBotones>();
        foreach (string x in nombres) {
            // Both scripts hold one field per panel name, set through reflection; opening shows
            // the two text panels and hides the rest, closing reverses it.
            typeof(elCuadroTexto).GetField(x).SetValue(abrir, paneles[x]);
            typeof(restablecerBotones).GetField(x).SetValue(cerrar, paneles[x]);
        }
        abrir.MostrarCuadroTexto();
        Assert.All(nombres, x => Assert.Equal(x == "miCuadroTexto" || x == "yaLoHeLeido", paneles[x].activeSelf));
        cerrar.OcultarCuadroTexto();
        Assert.All(nombres, x => Assert.Equal(x != "miCuadroTexto" && x != "yaLoHeLeido", paneles[x].activeSelf));

        GameObject redes = Objeto("redes");
        AudioSource sonido = redes.AddComponent<AudioSource>();
        mostrarEmail email = redes.AddComponent<mostrarEmail>();
        email.miPanel = Objeto("panel");
        email.miEmail = Objeto("email");
        email.botonUno = Objeto("uno");
        email.botonDos = Objeto("dos");
        email.botonMail = new AudioClip { name = "mail" };
        email.volver = new AudioClip { name = "volver" };
        email.miEmail.SetActive(false);
        email.botonDos.SetActive(false);
        // Email and social-network views swap which panel and button are shown.
        email.MostrarEmail();
        Assert.True(email.miEmail.activeSelf && email.botonDos.activeSelf);
        Assert.False(email.miPanel.activeSelf || email.botonUno.activeSelf);
        email.MostrarRedesSociales();
        Assert.True(email.miPanel.activeSelf && email.botonUno.activeSelf);
        Assert.False(email.miEmail.activeSelf || email.botonDos.activeSelf);
        email.Volver();
        // The middle entry is null because MostrarRedesSociales plays a clip this test leaves
        // unset.
        Assert.Equal(new[] { email.botonMail, null, email.volver }, sonido.played);

        GameObject compartir = Objeto("compartir");
        compartir.AddComponent<AudioSource>();
        ocultandoBoton boton = compartir.AddComponent<ocultandoBoton>();
        boton.textoShare = Objeto("textoShare").AddComponent<TextMeshProUGUI>();
        ocultandoBotones botones = compartir.AddComponent<ocultandoBotones>();
        botones.botonA = Objeto("imagen").AddComponent<Image>();
        botones.compartir_Spanish = Objeto("es").AddComponent<TextMeshProUGUI>();
        botones.compartir_English = Objeto("en").AddComponent<TextMeshProUGUI>();
        GameObject[] resto = new GameObject[6];
        for (int i = 0; i < 6; i++) {
            resto[i] = Objeto("boton" + i);
            // ('B' + i) names the fields botonB to botonG.
            typeof(ocultandoBotones).GetField("boton" + (char)('B' + i)).SetValue(botones, resto[i]);
        }
        boton.OcultarBoton();
        botones.OcultarBotones();
        Assert.False(boton.textoShare.enabled || botones.botonA.enabled || botones.compartir_English.enabled);
        Assert.All(resto, b => Assert.False(b.activeSelf));
        // Everything hidden comes back after 51 frames, with the Spanish share text among the
        // parts enabled.
        Host.Frames(51);
        Assert.True(boton.textoShare.enabled && botones.botonA.enabled && botones.compartir_Spanish.enabled);
        Assert.All(resto, b => Assert.True(b.activeSelf));

        botonManager manager = Objeto("manager").AddComponent<botonManager>();
        AudioSource altavoz = manager.gameObject.AddComponent<AudioSource>();
        manager.sonidoBotonA = new AudioClip { name = "A" };
        manager.sonidoBotonB = new AudioClip { name = "B" };
        // Clips play in call order, B before A.
        manager.DispararSonidoBotonB();
        manager.DispararSonidoBotonA();
        Assert.Equal(new[] { manager.sonidoBotonB, manager.sonidoBotonA }, altavoz.played);

        CultureInfo antes = CultureInfo.CurrentUICulture;
        try {
            // Under es-ES the language script shows the Spanish object and hides the English one
            // on its first frame.
            CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
            script_Idioma idioma = Objeto("idioma").AddComponent<script_Idioma>();
            idioma.objeto_spanish = Objeto("spanish");
            idioma.objeto_english = Objeto("english");
            idioma.objeto_spanish.SetActive(false);
            Host.Frame();
            Assert.True(idioma.objeto_spanish.activeSelf);
            Assert.False(idioma.objeto_english.activeSelf);
        } finally {
            CultureInfo.CurrentUICulture = antes;
        }
    }

    [Fact]
    public void Trabajo18_Pausa() {
        nivel n = Nivel();
        n.Jugar("");
        // Pausing by key sets the time scale to 0, hides the music and swaps the button to the
        // play sprite.
        n.Jugar("p");
        Assert.Equal(0, Time.timeScale);
        Assert.False(n.musica.activeSelf);
        Assert.Equal("botonPlay", n.pausa.i1.sprite.name);
        float tiempo = n.estado.tiempo;
        // While paused, 20 frames of right input neither move the player nor run the clock.
        n.Jugar("d 20");
        Assert.Equal(0, n.jugador.transform.position.x);
        Assert.Equal(tiempo, n.estado.tiempo);
        n.Jugar("p");
        Assert.Equal(1, Time.timeScale);
        Assert.True(n.musica.activeSelf && n.estado.tiempoEsActivo);
        Assert.Equal("botonPausa", n.pausa.i1.sprite.name);
        // Resumed, 10 frames at base speed 8 move it 8 × 10 × 0.02 = 1.6.
        n.Jugar("d 10");
        Assert.True(n.jugador.transform.position.x > 1);

        // The pause button stops and restarts the level clock and the music too.
        n.pausa.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.False(n.estado.tiempoEsActivo || n.musica.activeSelf);
        n.pausa.Pause();
        Assert.Equal(1, Time.timeScale);
        Assert.True(n.estado.tiempoEsActivo);
    }

    [Fact]
    public void Trabajo19_ComprobacionDeConexion() {
        GameObject bienvenida = Objeto("bienvenida"), aviso = Objeto("aviso");
        bienvenida.SetActive(false);
        aviso.SetActive(false);
        checkInternet conectado = Objeto("check").AddComponent<checkInternet>();
        conectado.ranciusBienvenida = bienvenida;
        conectado.tiempoOcultarDos = 1;
        // Online, the welcome shows on the first frame, hides after 1 s and the game stays open.
        Host.Frame();
        Assert.True(bienvenida.activeSelf);
        Host.Frames(51);
        Assert.False(bienvenida.activeSelf);
        Assert.False(Host.quit);

        // Offline, the warning shows and hides after 1 s, and then the quit flag is set.
        Application.internetReachability = NetworkReachability.NotReachable;
        checkInternet sinRed = Objeto("check").AddComponent<checkInternet>();
        sinRed.ranciusConexion = aviso;
        sinRed.tiempoOcultar = 1;
        Host.Frame();
        Assert.True(aviso.activeSelf);
        Host.Frames(51);
        Assert.False(aviso.activeSelf);
        Assert.True(Host.quit);

        Host.quit = false;
        // The basic check runs the same warning and quit.
        checkInternetBasico basico = Objeto("basico").AddComponent<checkInternetBasico>();
        basico.ranciusConexion = aviso;
        basico.tiempoOcultar = 1;
        Host.Frame();
        Assert.True(aviso.activeSelf);
        Host.Frames(51);
        Assert.True(Host.quit);

        nivel n = nivel.Construir();
        // Set after Construir, as the base helper also sets reachability only after building. The
        // level shows its warning and quits within 260 frames (5.2 s).
        Application.internetReachability = NetworkReachability.NotReachable;
        n.Jugar("");
        Assert.True(n.conexion.activeSelf);
        n.Jugar("260");
        Assert.True(Host.quit);
    }

    [Fact]
    public void Trabajo19_CheckInternetUpdatePorUnProxyLocal() {
        // Port 0 takes a free port. The task accepts a single client, reads its request and
        // answers 200 with body ok.
        TcpListener escucha = new TcpListener(IPAddress.Loopback, 0);
        escucha.Start();
        string proxy = "http://127.0.0.1:" + ((IPEndPoint)escucha.LocalEndpoint).Port;
        Task.Run(() => {
            using TcpClient cliente = escucha.AcceptTcpClient();
            NetworkStream flujo = cliente.GetStream();
            byte[] pedido = new byte[4096];
            flujo.Read(pedido, 0, pedido.Length);
            byte[] respuesta = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
            flujo.Write(respuesta, 0, respuesta.Length);
        });
        IWebProxy antes = WebRequest.DefaultWebProxy;
        try {
            // The check's web request goes through the default proxy, so this listener decides
            // whether it is connected.
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
            checkInternetUpdate check = Objeto("check").AddComponent<checkInternetUpdate>();
            Host.Frame();
            Assert.True(check.hassConection);
            Assert.False(Host.quit);
            // With the listener stopped the proxy refuses, so the next frame finds no connection
            // and quits.
            escucha.Stop();
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
            Host.Frame();
            Assert.False(check.hassConection);
            Assert.True(Host.quit);
        } finally {
            WebRequest.DefaultWebProxy = antes;
            escucha.Stop();
        }
    }

    [Fact]
    public void Trabajo20_TablaDePuntos() {
        scoremanager tabla = Objeto("tabla").AddComponent<scoremanager>();
        Host.Frame();
        // Unknown players and stats read 0. ChangeScore adds to the current value, starting from 0
        // when none is set: 3 + 4 = 7, and 0 - 2 = -2.
        Assert.Equal(0, tabla.GetScore("ana", "kills"));
        tabla.SetScore("ana", "kills", 3);
        tabla.ChangeScore("ana", "kills", 4);
        tabla.ChangeScore("ana", "muertes", -2);
        Assert.Equal(7, tabla.GetScore("ana", "kills"));
        Assert.Equal(-2, tabla.GetScore("ana", "muertes"));
        Assert.Equal(0, tabla.GetScore("ana", "saltos"));
        Assert.Equal(0, tabla.GetScore("luis", "kills"));
    }

    [Fact]
    public void Trabajo21_JugadorEncendidoYApagado() {
        GameObject jugador = Objeto("jugador");
        jugador.SetActive(false);
        // activarJugador turns the inactive player on during the first frame; Desactivar turns it
        // off again.
        Objeto("activar").AddComponent<activarJugador>().jugador = jugador;
        desactivarJugador boton = Objeto("boton").AddComponent<desactivarJugador>();
        boton.jugador = jugador;
        Host.Frame();
        Assert.True(jugador.activeSelf);
        boton.Desactivar();
        Assert.False(jugador.activeSelf);
    }
}

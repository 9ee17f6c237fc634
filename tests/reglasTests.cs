/*
 * Tests that pin down single game rules, each over a table of inputs and expected results, on top
 * of the scene base class. Most build the level, change one value or position, run the level's
 * Jugar script and read speeds, positions, sight, lives text or active flags back. Cases in one
 * loop share the same level and run in order, so each case sets only what it changes and inherits
 * the rest from the case before.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, related cases grouped.
/// </summary>
public class reglasTests : escena {

    [Fact]
    public void IgnacioYGritoSordoAceleranPorBandasDePuntos() {
        nivel n = Nivel(enemigos: true);
        n.moneda.SetActive(false);
        Mover(n.ignacio, 15, 0);
        ignacioComportamiento ic = n.ignacio.GetComponent<ignacioComportamiento>();
        // The shot comes from ignacio's own prefab and is placed far up and to the left, so its
        // velocidad can be read next to ignacio's speed in every case.
        gritoSordo grito = Object.Instantiate(ic.prefabDisparo, new Vector3(-25, 15, 0), Quaternion.identity).GetComponent<gritoSordo>();
        // An empty script still advances the scene, so the new objects start before points are
        // changed.
        n.Jugar("");
        (int puntos, float ignacio, float grito)[] casos = {
            (999, 3, 6), (1000, 4.5f, 5.5f), (1999, 4.5f, 5.5f), (2000, 6, 7), (4500, 6.5f, 7.5f),
            (13999, 8.75f, 9.75f), (14000, 9, 10), (99999, 9, 10)
        };
        // Below 1000 the shot runs at 6 against ignacio's 3; from 1000 it is one faster than
        // ignacio. From 2000 the samples climb 0.25 per full thousand: 4500 gives 6 + 2 × 0.25 =
        // 6.5, 13999 gives 6 + 11 × 0.25 = 8.75, and 14000 reaches the 9/10 ceiling that 99999
        // keeps.
        foreach (var caso in casos) {
            n.estado.puntos = caso.puntos;
            n.Jugar("");
            Assert.Equal(caso.ignacio, ic.speed);
            Assert.Equal(caso.grito, grito.velocidad);
        }
        // Mientras ve al jugador se para, tenga los puntos que tenga, y luego vuelve a su velocidad
        Mover(n.ignacio, 6.5f, 9.5f);
        foreach (int puntos in new[] { 1000, 999 }) {
            n.estado.puntos = puntos;
            n.Jugar("");
            Assert.Equal(0, ic.speed);
        }
        Mover(n.ignacio, 15, 0);
        n.Jugar("");
        // Out of sight again, the speed follows the last points set, 999, back in the lowest band.
        Assert.Equal(3, ic.speed);
    }

    [Fact]
    public void IgnacioPersigueEsperaOSeApartaSegunLaDistancia() {
        nivel n = Nivel(enemigos: true);
        n.moneda.SetActive(false);
        // Lejos se acerca, entre las dos distancias espera, cerca se aparta; justo en una no se mueve
        foreach ((float x, float despues) in new[] { (15f, 14.94f), (7f, 7f), (3f, 3.06f), (10f, 10f), (4f, 4f) }) {
            // At the starting points the speed is 3, so one frame moves ignacio 3 × 0.02 = 0.06:
            // from 15 it comes to 14.94 toward the player at the origin, from 3 it goes to 3.06
            // away, and 10 and 4 are the two limits.
            Mover(n.ignacio, x, 0);
            n.Jugar("");
            Assert.Equal(despues, n.ignacio.transform.position.x, 3);
        }
    }

    [Fact]
    public void IgnacioSoloVeAlJugadorEnSuCono() {
        nivel n = Nivel(enemigos: true);
        n.moneda.SetActive(false);
        ignacioComportamiento ic = n.ignacio.GetComponent<ignacioComportamiento>();
        // El disparador queda en (dx, dy) respecto al jugador: 3, 32 y 73 grados desde abajo, y 32 a mas de 25
        foreach ((float dx, float dy, bool ve) in new[] { (0.5f, 10f, false), (5f, 8f, true), (10f, 3f, false), (16f, 24f, false) }) {
            // Adding 1.5 to each axis offsets the shot point that sits 1.5 below and left of
            // ignacio. So the cone holds 32 degrees but not 3 or 73, and (16, 24) fails on range,
            // its length being about 28.8.
            Mover(n.ignacio, dx + 1.5f, dy + 1.5f);
            n.Jugar("");
            Assert.Equal(ve, ic.puedoDisparar);
        }
        // Con otra cosa en medio del rayo deja de verle
        Mover(n.ignacio, 6.5f, 9.5f);
        n.Jugar("");
        // (2.5, 4) lies on the line y = 1.6x from the shot point at (5, 8) to the player at the
        // origin, so the ray meets this collider first.
        Objeto("muro", 2.5f, 4, 0.5f);
        n.Jugar("");
        Assert.False(ic.puedoDisparar);
    }

    [Fact]
    public void LosEnemigosSueltanMonedaSaludONadaSegunSusPorcentajes() {
        // A fixed seed makes the 400 drops repeat from run to run.
        Random.InitState(7);
        GameObject moneda = Host.Prefab("moneda"), salud = Host.Prefab("salud");
        List<enemigoEstado> enemigos = new List<enemigoEstado>();
        for (int i = 0; i < 400; i++) {
            // Enemies three apart with radius 0.5 never overlap, so no trigger between them
            // interferes.
            GameObject e = Objeto("enemigo", i * 3, 0, 0.5f);
            e.AddComponent<Rigidbody2D>();
            e.AddComponent<Animator>();
            e.AddComponent<AudioSource>();
            enemigoEstado estado = e.AddComponent<enemigoEstado>();
            estado.itemMoneda = moneda;
            estado.itemSalud = salud;
            enemigos.Add(estado);
        }
        Host.Frame();
        foreach (enemigoEstado e in enemigos) {
            e.RecibeDamage(100);
        }
        // 40 % suelta algo y, de eso, 80 % moneda: 128 monedas y 32 de salud de 400
        Assert.InRange(Cuantos("moneda(Clone)"), 100, 156);
        // Both ranges allow about 28 around 128 for coins and 16 around 32 for health.
        Assert.InRange(Cuantos("salud(Clone)"), 16, 48);
    }

    [Fact]
    public void LasVidasSeRecuperanYSusIconosSiguenLaCuenta() {
        // Zero or negative lives reset to 3; 5 stays 5 in the text but only three icons exist to
        // show.
        foreach ((int vidas, int quedan, int iconos) in new[] { (0, 3, 3), (-2, 3, 3), (5, 5, 3), (2, 2, 2), (1, 1, 1) }) {
            nivel n = Nivel();
            n.estado.vidas = vidas;
            n.Jugar("");
            Assert.Equal(quedan, n.estado.vidas);
            Assert.Equal("X" + quedan, n.textoVidas.text);
            Assert.Equal(iconos, new[] { "1", "2", "3" }.Count(i => GameObject.Find(i) != null));
        }
        // Losing the last life shows X0 and removes icon 1.
        nivel ultimo = Nivel();
        ultimo.estado.vidas = 1;
        ultimo.Jugar("");
        ultimo.estado.RecibeDamage(100);
        Assert.Equal("X0", ultimo.textoVidas.text);
        Assert.True(GameObject.Find("1") == null);
    }

    [Fact]
    public void MiRanciusManagerEligeElMensajePorRango() {
        Calveno datos = ScriptableObject.CreateInstance<Calveno>();
        miRanciusManager manager = Objeto("manager").AddComponent<miRanciusManager>();
        manager.DatosJugador = datos;
        GameObject[] mensajes = { manager.ranciusBeginner = Objeto("beginner"), manager.ranciusMedium = Objeto("medium"), manager.ranciusExpert = Objeto("expert") };
        // Up to 4500 points gives beginner, 4501 to 9000 medium, 9001 and above expert.
        foreach ((int puntos, int cual) in new[] { (0, 0), (4500, 0), (4501, 1), (9000, 1), (9001, 2) }) {
            datos.puntuacionJugador = puntos;
            foreach (GameObject m in mensajes) {
                m.SetActive(false);
            }
            manager.MostrarRancius();
            // Exactly one of the three messages ends active each time.
            Assert.Equal(new[] { cual }, Enumerable.Range(0, 3).Where(i => mensajes[i].activeSelf));
        }
    }

    [Fact]
    public void LaTeclaMiraElTiempoYElBotonCuentaSusPulsaciones() {
        nivel n = Nivel();
        n.Jugar("");
        // The key pauses because time runs. The button's first press pauses too, leaving 0. The
        // key then sees 0 and resumes. The button's second press resumes, so the scale stays 1.
        // Its third press pauses again.
        n.Jugar("p");
        n.pausa.Pause();
        Assert.Equal(0, Time.timeScale);
        n.Jugar("p");
        Assert.Equal(1, Time.timeScale);
        n.pausa.Pause();
        Assert.Equal(1, Time.timeScale);
        n.pausa.Pause();
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void JerryAgradeceSiTeniaLos500() {
        // 500 is the least that earns the 500 thanks; 499 gets the plain one.
        foreach ((int antes, bool contento) in new[] { (499, false), (500, true) }) {
            nivel n = Nivel();
            nivel.Hijo("barraSalud", Objeto("CanvasJerry")).AddComponent<UnityEngine.UI.Image>();
            GameObject gracias500 = Objeto("jerryAgradece500"), gracias = Objeto("jerryAgradece");
            jerryComportamiento jerry = Objeto("jerry", 10, 0, 0.5f).AddComponent<jerryComportamiento>();
            jerry.bolsaMonedas = Objeto("bolsa");
            jerry.DatosJugador = n.datos;
            jerry.tiempoRestaurar = 1;
            n.datos.puntuacionJugador = antes;
            n.Jugar("");
            Mover(n.jugador, 10, 0);
            n.Jugar("");
            Assert.Equal(contento, gracias500.activeSelf);
            Assert.Equal(!contento, gracias.activeSelf);
        }
    }
}

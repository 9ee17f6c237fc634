using System;
using UnityEngine;

/// <summary>
/// Plays the level from standard input and prints the HUD after each line, until input ends, the
/// game quits or another scene is asked for.
/// </summary>
public class programa {
    static void Main() {
        nivel n = nivel.Construir();
        string linea;
        while ((linea = Console.ReadLine()) != null) {
            n.Jugar(linea);
            Console.WriteLine(n.Hud());
            if (Host.quit) {
                Console.WriteLine("el juego se ha cerrado");
                return;
            }
            if (Host.loadedScene != null) {
                Console.WriteLine("escena pedida: " + Host.loadedScene);
                return;
            }
        }
    }
}

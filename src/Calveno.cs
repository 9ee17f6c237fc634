/*
 * Defines an asset type that holds one integer score, created from the DatosJugador asset menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Puntuacion", menuName = "DatosJugador")]
public class Calveno : ScriptableObject {
    public int puntuacionJugador;
}

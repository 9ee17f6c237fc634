/*
 * Shows one of three objects chosen by the score in the Calveno asset, then hides all three after
 * tiempoOcultar seconds. MostrarRancius is public, so the caller decides when it runs.
 */
using UnityEngine;

public class miRanciusManager : MonoBehaviour
{

    public GameObject ranciusBeginner;
    public GameObject ranciusMedium;
    public GameObject ranciusExpert;
    public Calveno DatosJugador;

    public float tiempoOcultar;

    public void MostrarRancius()
    {
        // The three score ranges do not overlap, so exactly one branch runs: up to 4500 beginner,
        // 4501–9000 medium, above 9000 expert. Example: 6000 shows ranciusMedium.
        if(DatosJugador.puntuacionJugador <= 4500)
        {
            ranciusBeginner.SetActive(true);
            ranciusMedium.SetActive(false);
            ranciusExpert.SetActive(false);
            Invoke("RestaurarOcultar", tiempoOcultar);
        }

        if (DatosJugador.puntuacionJugador > 4500 && DatosJugador.puntuacionJugador <= 9000)
        {
            ranciusBeginner.SetActive(false);
            ranciusMedium.SetActive(true);
            ranciusExpert.SetActive(false);
            Invoke("RestaurarOcultar", tiempoOcultar);
        }

        if (DatosJugador.puntuacionJugador > 9000)
        {
            ranciusBeginner.SetActive(false);
            ranciusMedium.SetActive(false);
            ranciusExpert.SetActive(true);
            Invoke("RestaurarOcultar", tiempoOcultar);
        }
    }
   

    /// <summary>
    /// Hides all three, whichever was shown.
    /// </summary>
    void RestaurarOcultar()
    {
        ranciusBeginner.SetActive(false);
        ranciusMedium.SetActive(false);
        ranciusExpert.SetActive(false);
    }
}

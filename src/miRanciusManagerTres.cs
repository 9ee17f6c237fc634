/*
 * Shows ranciusPromo when MostrarRanciusPromo is called, then hides it after tiempoOcultar
 * seconds.
 */
using UnityEngine;

public class miRanciusManagerTres : MonoBehaviour {

    public GameObject ranciusPromo;

    public float tiempoOcultar;

    public void MostrarRanciusPromo()
    {
        ranciusPromo.SetActive(true);

        // Each call schedules its own hide, so calls close together hide it at the first timer.
        Invoke("RestaurarOcultar", tiempoOcultar);        
    }

    void RestaurarOcultar()
    {
        ranciusPromo.SetActive(false);
    }
}

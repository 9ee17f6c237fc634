/*
 * Shows eight objects one after another as the Calveno score passes 2000, 4000 and so on up to
 * 14000, then 15000, and loads "04escenaFinal" after the last. One bool per stage gates it, and
 * only the first is armed at Start. Each Caso method hides its object, clears its own flag and
 * arms the next, so stages always play in order. Update checks the score every frame, so stage n
 * appears only once stage n−1 has finished and the score has reached its threshold.
 */
using UnityEngine;

public class miRanciusManagerDos : MonoBehaviour
{
    public GameObject ranciusFlipa1;
    public GameObject ranciusFlipa2;
    public GameObject ranciusFlipa3;
    public GameObject ranciusFlipa4;
    public GameObject ranciusFlipa5;
    public GameObject ranciusFlipa6;
    public GameObject ranciusFlipa7;
    public GameObject ranciusFlipa8;

    /// <summary>
    /// These default to false; only interruptorRancius1 is set in Start, the rest are switched on
    /// by the previous Caso method.
    /// </summary>
    bool interruptorRancius1;
    bool interruptorRancius2;
    bool interruptorRancius3;
    bool interruptorRancius4;
    bool interruptorRancius5;
    bool interruptorRancius6;
    bool interruptorRancius7;
    bool interruptorRancius8;

    public float tiempoOcultar;

    public Calveno DatosJugador;

    // Start is called before the first frame update
    void Start()
    {
        ranciusFlipa1.SetActive(false);
        ranciusFlipa2.SetActive(false);
        ranciusFlipa3.SetActive(false);
        ranciusFlipa4.SetActive(false);
        ranciusFlipa5.SetActive(false);
        ranciusFlipa6.SetActive(false);
        ranciusFlipa7.SetActive(false);
        ranciusFlipa8.SetActive(false);

        // Arming only the first stage means a score that is already high still plays the stages
        // one by one. Example: at 5000, flipa1 shows, Caso1 runs after tiempoOcultar, and the next
        // frame shows flipa2.
        interruptorRancius1 = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The flag stays true until Caso1 runs, so this block keeps being entered every frame for
        // the tiempoOcultar seconds the object is shown.
        if(DatosJugador.puntuacionJugador >= 2000 && interruptorRancius1)
        {
            ranciusFlipa1.SetActive(true);
            Invoke("Caso1", tiempoOcultar);
        }
        
        if (DatosJugador.puntuacionJugador >= 4000 && interruptorRancius2)
        {
            ranciusFlipa2.SetActive(true);
            Invoke("Caso2", tiempoOcultar);
        }
        if (DatosJugador.puntuacionJugador >= 6000 && interruptorRancius3)
        {
            ranciusFlipa3.SetActive(true);
            Invoke("Caso3", tiempoOcultar);
        }
        if (DatosJugador.puntuacionJugador >= 8000 && interruptorRancius4)
        {
            ranciusFlipa4.SetActive(true);
            Invoke("Caso4", tiempoOcultar);
        }
        if (DatosJugador.puntuacionJugador >= 10000 && interruptorRancius5)
        {
            ranciusFlipa5.SetActive(true);
            Invoke("Caso5", tiempoOcultar);
        }
        if (DatosJugador.puntuacionJugador >= 12000 && interruptorRancius6)
        {
            ranciusFlipa6.SetActive(true);
            Invoke("Caso6", tiempoOcultar);
        }
        if (DatosJugador.puntuacionJugador >= 14000 && interruptorRancius7)
        {
            ranciusFlipa7.SetActive(true);
            Invoke("Caso7", tiempoOcultar);
        }
        // The last step is 15000, only 1000 above the previous one, unlike the 2000 spacing before
        // it.
        if (DatosJugador.puntuacionJugador >= 15000 && interruptorRancius8)
        {
            ranciusFlipa8.SetActive(true);
            Invoke("Caso8", tiempoOcultar);
        }

       

    }
    /// <summary>
    /// Clearing this flag stops the block in Update; setting the next flag lets the following
    /// threshold be checked from the next frame.
    /// </summary>
    public void Caso1()
    {
        interruptorRancius1 = false;
        ranciusFlipa1.SetActive(false);
        interruptorRancius2 = true;
    }
    public void Caso2()
    {
        interruptorRancius2 = false;
        ranciusFlipa2.SetActive(false);
        interruptorRancius3 = true;
    }
    public void Caso3()
    {
        interruptorRancius3 = false;
        ranciusFlipa3.SetActive(false);
        interruptorRancius4 = true;
    }
    public void Caso4()
    {
        interruptorRancius4 = false;
        ranciusFlipa4.SetActive(false);
        interruptorRancius5 = true;
    }
    public void Caso5()
    {
        interruptorRancius5 = false;
        ranciusFlipa5.SetActive(false);
        interruptorRancius6 = true;
    }
    public void Caso6()
    {
        interruptorRancius6 = false;
        ranciusFlipa6.SetActive(false);
        interruptorRancius7 = true;
    }
    public void Caso7()
    {
        interruptorRancius7 = false;
        ranciusFlipa7.SetActive(false);
        interruptorRancius8 = true;
    }
    /// <summary>
    /// The last stage has no next flag to arm and leads into the scene change.
    /// </summary>
    public void Caso8()
    {
        interruptorRancius8 = false;
        ranciusFlipa8.SetActive(false);
        CargaNivel();
    }
    public void CargaNivel()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("04escenaFinal");
    }



}

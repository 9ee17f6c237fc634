/*
 * Shows ranciusFinal and hides it again one second later using a coroutine on this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mostrarRanciusFinal : MonoBehaviour {

    public GameObject ranciusFinal;

    public void MostrarRanciusFinal()
    {
        ranciusFinal.SetActive(true);
        // Each call starts its own coroutine, so the first one to finish hides the object. A
        // coroutine stops if this GameObject is deactivated first.
        StartCoroutine(OcultarRanciusFinal());
    }

    IEnumerator OcultarRanciusFinal()
    {
        yield return new WaitForSeconds(1f);
        ranciusFinal.SetActive(false);

    }
}

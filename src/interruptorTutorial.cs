using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Swaps between two hint objects. The "activated" one shows while the player is inside, and the
/// "deactivated" one returns 5 seconds after leaving.
/// </summary>
public class interruptorTutorial : MonoBehaviour {

    public GameObject explicacionDesactivado;
    public GameObject explicacionActivado;

    private void Start()
    {
        explicacionDesactivado.SetActive(true);
        explicacionActivado.SetActive(false);
    }


    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            // A restore still pending from an earlier exit is dropped.
            StopAllCoroutines();
            explicacionDesactivado.SetActive(false);
            explicacionActivado.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {            
            // Each exit starts its own timer; entering again within 5 seconds stops it.
            StartCoroutine(RestaurarTexto());
        }
    }

    private IEnumerator RestaurarTexto()
    {
        yield return new WaitForSeconds(5f);
        explicacionDesactivado.SetActive(true);
        explicacionActivado.SetActive(false);
    }

}

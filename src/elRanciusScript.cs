using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class elRanciusScript : MonoBehaviour
{
    //Declaro los objetos de los carteles y los desactivo para que no salgan mientras el player no llegue a la zona ubicada.
    //Creo una variable en la que cargaré un fichero de sonido.
    public GameObject ranciusUno;
    public GameObject ranciusDos;
    public GameObject ranciusTres;
    public AudioClip pedid;

    //Método el cual desactiva todos los ranciusSaying al iniciar la escena.
    void Start()
    {
        // Hidden at start so no bubble shows before the player arrives.
        ranciusUno.SetActive(false);
        ranciusDos.SetActive(false);
        ranciusTres.SetActive(false);
    }
    //Método el cual ejecutará una corrutina en el momento que el player al que se le haya agregado el script, colisione con el BoxCollider2D al que se le ha agregado el script.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) //Colisiono
    {
        if(cosaQueChoca.tag == "Player")
        {
            // Each entry starts a new sequence without stopping earlier ones, so entering again
            // can run sequences side by side.
            StartCoroutine(CartelesElRancius());
            // The sound plays through the player's own AudioSource, which the player must have.
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(pedid);
        }
    }

    //Método el cual nos desactivará los gameObjects de los carteles al salir del BoxCollider2D del player.
    private void OnTriggerExit2D(Collider2D cosaQueChoca)
    {
        if(cosaQueChoca.tag == "Player")
        {
            // Leaving hides the bubbles but does not stop a running sequence, which keeps
            // switching them on.
            ranciusUno.SetActive(false);
            ranciusDos.SetActive(false);
            ranciusTres.SetActive(false);
        }
        
    }

    //Método el cual nos hará activar cada uno de los carteles durante 3 segundos.
    IEnumerator CartelesElRancius()
    {
        // Cycles Uno, Dos, Tres four times at 3 s each, 12 waits or 36 s in all, and leaves
        // ranciusUno visible at the end.
        ranciusUno.SetActive(true); 
        yield return new WaitForSeconds(3); 
        ranciusUno.SetActive(false); 
        ranciusDos.SetActive(true); 
        yield return new WaitForSeconds(3); 
        ranciusDos.SetActive(false); 
        ranciusTres.SetActive(true); 
        yield return new WaitForSeconds(3); 
        ranciusTres.SetActive(false);
        ranciusUno.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusUno.SetActive(false);
        ranciusDos.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusDos.SetActive(false);
        ranciusTres.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusTres.SetActive(false);
        ranciusUno.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusUno.SetActive(false);
        ranciusDos.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusDos.SetActive(false);
        ranciusTres.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusTres.SetActive(false);
        ranciusUno.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusUno.SetActive(false);
        ranciusDos.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusDos.SetActive(false);
        ranciusTres.SetActive(true);
        yield return new WaitForSeconds(3);
        ranciusTres.SetActive(false);
        ranciusUno.SetActive(true);
    }

}

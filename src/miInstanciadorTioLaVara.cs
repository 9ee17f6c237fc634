/*
 * Spawns prefabTioLaVara at fixed world coordinates each time the Player enters this trigger, with
 * no limit on spawns.
 */
using UnityEngine;

public class miInstanciadorTioLaVara : MonoBehaviour {

    public GameObject prefabTioLaVara;
    public Vector3 misCoordenadas;

    void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if(cosaQueChoca.tag == "Player")
        {
            Instantiate(prefabTioLaVara, misCoordenadas, Quaternion.identity);
                
        }
    }
}

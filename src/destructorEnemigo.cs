using UnityEngine;

public class destructorEnemigo : MonoBehaviour {

    public GameObject[] enemigo; 

    //Método el cual crea en array con los objetos cuya tag sean "enemigo" y tras unos segundos son destruídos todos ellos.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        // Any entering collider triggers this, and every enemigo object is destroyed 0.5 s later.
        enemigo = GameObject.FindGameObjectsWithTag("enemigo");

        foreach (GameObject Enemigo in enemigo) {
            Destroy(Enemigo.gameObject, 0.5f);
        } 
    }
}

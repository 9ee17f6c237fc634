using UnityEngine;

public class destructorEnemigoDos : MonoBehaviour {

    public GameObject[] enemigoDos;

    //Método el cual crea en array con los objetos cuya tag sean "enemigoDos" y tras unos segundos son destruídos todos ellos.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        // Any entering collider triggers this, and every enemigoDos object is destroyed 0.5 s
        // later.
        enemigoDos = GameObject.FindGameObjectsWithTag("enemigoDos");

        foreach (GameObject EnemigoDos in enemigoDos) {
            Destroy(EnemigoDos.gameObject, 0.5f);
        } 
    }
}

using UnityEngine;

public class gestionIgnatius : MonoBehaviour {
    public GameObject ignatiusPractice;
    //Método el cual al colisionar con un enemigo, instancia en la escena el prefab ignatiusPractice con una rotación predeterminada.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) {
        if (cosaQueChoca.tag == "enemigo") {
            // Each enemigo entry spawns another copy at the world origin, unrotated.
            Instantiate(ignatiusPractice, new Vector3(0f,0f,0f), Quaternion.identity);
        }
    }
}

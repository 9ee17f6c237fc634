using UnityEngine;

/// <summary>
/// enemigoEstado checks for this component and destroys it when the enemy dies.
/// </summary>
public class ignatiusScript : MonoBehaviour {

    private Animator miAnimador;

    void Start()
    { // Start is called before the first frame update

        miAnimador = gameObject.GetComponent<Animator>();
    }

    void Update() { // Update is called once per frame
       
    }
}

using UnityEngine;

public class layerMask : MonoBehaviour {

    /// <summary>
    /// Only holds a mask set in the inspector; this class has no behavior.
    /// </summary>
    public LayerMask mascara; //para poder designar la máscara en la que el personaje está 
}

using UnityEngine;

/// <summary>
/// Bobs up and down between the starting local y and posFinal.y.
/// </summary>
public class itemSubeBaja : MonoBehaviour
{
    public Vector3 direccion;
    public Vector3 posFinal;
    Vector3 posInicio;
    public float velocidad = 2.0f;

    // Start is called before the first frame update
    void Start()
    {
        posInicio = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // Direction flips only after a bound is passed. Until then, the direction set in the
        // Inspector is used.
        if (transform.localPosition.y < posInicio.y) 
        { 
            direccion = Vector3.up;
        }

        if (transform.localPosition.y > posFinal.y)
        {
            direccion = Vector3.down;
        }

        transform.Translate(direccion * velocidad * Time.deltaTime);


    }
}

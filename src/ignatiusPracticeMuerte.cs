using UnityEngine;

/// <summary>
/// Respawns this object at misCoordenadas once it leaves the box where x is from -26 to 75 and y is
/// from -25 to 28.
/// </summary>
public class ignatiusPracticeMuerte : MonoBehaviour
{

    public GameObject ignatiusPractice;
    public Vector3 misCoordenadas;
    public bool instanciar;

    // Start is called before the first frame update
    void Start()
    {
        ignatiusPractice = GameObject.Find("ignatiusPractice");
        instanciar = false;
    }

    // Update is called once per frame
    void Update()
    {
        // usa el mismo script practice, no me hace falta comentar, si no me salgo del mapa por arriba o abajo en (x e y) me instancio y me mata
        // si me salgo por abajo y solo duro hasta una valla (collider) me instancio de nuevo y me mata
        if (transform.position.y < -25 || transform.position.y > 28)
        {
            instanciar = true;

            if (instanciar)
            {
                Instanciar();
                // The clone made just before is a full copy, including this script, so it keeps
                // misCoordenadas and can respawn again.
                Destroy(gameObject);

            }
        }
        else if (transform.position.x < -26 || transform.position.x > 75)
        {
            instanciar = true;

            if (instanciar)
            {
                Instanciar();
                Destroy(gameObject);

            }
        }
    }

    void Instanciar()
    {
        // Copies the whole GameObject in its current state, so any runtime changes on it carry
        // over to the copy.
        Instantiate(gameObject, misCoordenadas, Quaternion.identity);
        instanciar = false;
    }
}

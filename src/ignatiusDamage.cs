/*
 * When a Player-tagged collider enters this trigger, stops it, knocks it upward and applies damage
 * through the jugadorEstado singleton.
 */
using UnityEngine;

public class ignatiusDamage : MonoBehaviour {

    public int damage;
    public float fuerzaEmpuje = 25f;

    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            // Clearing velocity first gives the same upward knock however fast the player was
            // falling.
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse);
            jugadorEstado.instacia.RecibeDamage(damage);

        }
    }
}

using UnityEngine;

/// <summary>
/// Contact damage: on touching the player it knocks them upward and applies damage.
/// </summary>
public class ignacioDania : MonoBehaviour
{
    public int damage;
    public float fuerzaEmpuje = 25f;
    private void OnTriggerEnter2D(Collider2D cosaQueChoca) // le doy un ontrigger
    {
        if (cosaQueChoca.tag == "Player") // si la cosaquechoca (collider del player) toca al tag del player, le llega el player
        {
            // Velocity is cleared before the impulse so the knockback height is the same whether
            // the player was rising or falling.
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero; // cada vez que me empujen la velocidad (x,y,z) sea cero (eje Y) para que las bolas de fuego no me empujen para arriba
            cosaQueChoca.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * fuerzaEmpuje, ForceMode2D.Impulse); // de este modo el jugador salta hacia arriba cuando lo golpeas con una bola de fuego
            jugadorEstado.instacia.RecibeDamage(damage); // el jugador recibe daño
        }
    }
}

/*
 * When the Player enters this trigger, sets the hacerFundidoDos flag on fundidoDos's shared
 * instance, plays a sound through the Player's AudioSource, and shows ranciusFlipaBoom. It then
 * hides ranciusFlipaBoom again after tiempoEsconderRancius seconds.
 */
using UnityEngine;

public class gestorPlataformaBoom : MonoBehaviour
{
    public AudioClip sonidoDestructorEnemigos;
    public GameObject ranciusFlipaBoom;
    public float tiempoEsconderRancius;

    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        if (cosaQueChoca.tag == "Player")
        {
            fundidoDos.instanciaDos.hacerFundidoDos = true;
            cosaQueChoca.GetComponent<AudioSource>().PlayOneShot(sonidoDestructorEnemigos);
            ranciusFlipaBoom.SetActive(true);
            // Every Player entry schedules its own hide, so repeated entries each trigger a later
            // SetActive(false).
            Invoke("EsconderRancius", tiempoEsconderRancius);
        }
    }
    private void EsconderRancius()
    {
        ranciusFlipaBoom.SetActive(false);
    }
}

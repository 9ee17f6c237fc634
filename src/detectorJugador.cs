using UnityEngine;

/// <summary>
/// Each detector is meant to have one item flag set; with none set, entering and leaving do
/// nothing.
/// </summary>
public class detectorJugador : MonoBehaviour
{   
    //Booleanas con las cuales se creará la lógica para poder mostrar una explicación de cada "item".
    public bool itemUno;
    public bool itemDos;
    public bool itemTres;
    public bool itemCuatro;

    //Variables donde almacenaremos los objetos que contienen las explicaciones de cada "item", para poder activarlas y desactivarlas mediante código.
    public GameObject explicacionItemBoom;
    /// <summary>
    /// All four explanation objects must be assigned, because leaving turns every one of them off.
    /// </summary>
    public GameObject explicacionItemReloj;
    public GameObject explicacionItemSillaLoca;
    public GameObject explicacionItemEscudoMagnetico;

    //Método el cual al colisionar con el player, comprueba que se haya colisionado con la tag del player y cuál es la variable que tiene activada y se ejecuta una explicación u otra.
    private void OnTriggerEnter2D(Collider2D cosaQueChoca)
    {
        // Several flags may be true at once, and each true flag shows its own explanation.
        if (cosaQueChoca.tag == "Player" && itemUno)
        {
            explicacionItemBoom.SetActive(true);
        }

        if (cosaQueChoca.tag == "Player" && itemDos)
        {
            explicacionItemReloj.SetActive(true); 
        }

        if(cosaQueChoca.tag == "Player" && itemTres)
        {
            explicacionItemSillaLoca.SetActive(true);
        }

        if(cosaQueChoca.tag == "Player" && itemCuatro)
        {
            explicacionItemEscudoMagnetico.SetActive(true); 
        }
    }

    //Método el cual al salir del BoxCollider2D desactivará los GameObjects con las explicaciones.
    private void OnTriggerExit2D(Collider2D cosaQueChoca)
    {
        // Leaving hides all four explanations whichever flag matched, so one true flag is enough.
        if (cosaQueChoca.tag == "Player" && itemUno)
        {
            explicacionItemBoom.SetActive(false);
            explicacionItemReloj.SetActive(false);
            explicacionItemSillaLoca.SetActive(false);
            explicacionItemEscudoMagnetico.SetActive(false);
        }

        if (cosaQueChoca.tag == "Player" && itemDos)
        {
            explicacionItemBoom.SetActive(false);
            explicacionItemReloj.SetActive(false);
            explicacionItemSillaLoca.SetActive(false);
            explicacionItemEscudoMagnetico.SetActive(false);
        }

        if (cosaQueChoca.tag == "Player" && itemTres)
        {
            explicacionItemBoom.SetActive(false);
            explicacionItemReloj.SetActive(false);
            explicacionItemSillaLoca.SetActive(false);
            explicacionItemEscudoMagnetico.SetActive(false);
        }

        if (cosaQueChoca.tag == "Player" && itemCuatro)
        {
            explicacionItemBoom.SetActive(false);
            explicacionItemReloj.SetActive(false);
            explicacionItemSillaLoca.SetActive(false);
            explicacionItemEscudoMagnetico.SetActive(false);
        }
    }
}

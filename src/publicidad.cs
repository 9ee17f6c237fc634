using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows an ad through the engine's ad service; jugadorEstado calls it once the player is back in
/// play after a respawn.
/// </summary>
public class publicidad : MonoBehaviour {

    public void MostrarAnuncio() {
        Advertisement.Show();
    }
}

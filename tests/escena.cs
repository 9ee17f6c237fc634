using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, online; objects are made the way a scene holds them.
/// </summary>
public abstract class escena {
    protected escena() {
        Host.Reset();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    // The level of ejemplo; ignacio and the coin only when asked for
    protected static nivel Nivel(bool enemigos = false) {
        nivel n = nivel.Construir();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        n.ignacio.SetActive(enemigos);
        n.moneda.SetActive(enemigos);
        return n;
    }

    protected static GameObject Objeto(string nombre, float x = 0, float y = 0, float radio = 0, string tag = "Untagged") {
        GameObject g = new GameObject(nombre) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        if (radio > 0) {
            g.AddComponent<CircleCollider2D>().radius = radio;
        }
        return g;
    }

    protected static int Cuantos(string nombre) => Host.Scene().Count(g => g.name == nombre);

    protected static void Mover(GameObject g, float x, float y) => g.transform.position = new Vector3(x, y, 0);
}

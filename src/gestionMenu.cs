using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

/// <summary>
/// Slider values go straight into the exposed mixer parameters volMusica and volEfectos, which must
/// exist under these exact names; values are applied as given, with no clamping or conversion.
/// CargaNivel takes a build index, so the order of the scene list matters.
/// </summary>
public class gestionMenu : MonoBehaviour {
    //Comprobamos que existe una variable para almacenar el Audio Mixer que hemos creado anteriormente.
    public AudioMixer miAudioMixer;

    //Método para poder controlar el volumen de la MÚSICA de nuestro Audio Mixer, mediante el parámetro de valorMúsica con la etiqueta anteriormente parametrizada.
    public void ControlVolumenMusica(float _valorMusica)
    {
        //Con este método estable el valor del audio, en este caso ya sea en positivo o negativo.
        miAudioMixer.SetFloat("volMusica", _valorMusica);
    }
    //Método para poder controlar el volumen de los EFECTOS de nuestro Audio Mixer, mediante el parámetro de valorEfectos con la etiqueta anteriormente parametrizada.
    public void ControlVolumenEfectos(float _valorEfectos)
    {
        //Con este método estable el valor del audio, en este caso ya sea en positivo o negativo.
        miAudioMixer.SetFloat("volEfectos", _valorEfectos);
    }

    // Método para poder cerrar nuestro juego desde el botón Quitar.
    public void BotonQuitar()
    {
        //Con este método, la aplicación cesará.
        Application.Quit();
    }
    //Método para poder cargar niveles según un valor numérico recibido por parámetro.
    public void CargaNivel(int _nivelParam)
    {
        //Con este método, la escena se cargará según el número recibido por parámetro en SceneManager.LoadScene().
        SceneManager.LoadScene(_nivelParam);
    }
}

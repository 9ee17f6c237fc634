using System.Net;
using System.IO;
using UnityEngine;

public class checkInternetUpdate : MonoBehaviour
{
    public bool hassConection;
    private void Update()
    {
        // Rechecked every frame, so hassConection reflects only the latest attempt.
        hassConection = CheckInternetAcces();
    }
    public bool CheckInternetAcces()
    {
        try
        {
            //Check por el servidor de Google para comprobar que el dispositivo tiene conexión a internet.
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead("http://www.google.com/"))
            {
                // Opening the stream is enough; no content is read.
                return true;
            }
        }
        catch   //En caso de no tener internet, nos cerrará la aplicación automáticamente.
        {
            // Any exception, not only a lost connection, quits the application.
            Application.Quit();
            return false;
        }
    }

}

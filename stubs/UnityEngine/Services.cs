// Stand-in for the game engine (not the engine): time, input, the application, saved values,
// resources and scene loading, each kept by the host for the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine {
    public static class Time {
        public static float time => (float)Host.tiempo;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input {
        public static float GetAxis(string axisName) => Host.axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetKeyDown(string name) => Host.pressed.Contains(name);
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage { English, Spanish, Unknown }

    public static class Application {
        internal static NetworkReachability? reachability;

        // From the machine's interfaces (loopback aside) unless a host or a test has set it.
        public static NetworkReachability internetReachability {
            get => reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
            set => reachability = value;
        }

        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch {
            "es" => SystemLanguage.Spanish,
            "en" => SystemLanguage.English,
            _ => SystemLanguage.Unknown
        };

        public static void Quit() => Host.quit = true;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs {
        internal static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
        public static void SetString(string key, string value) => valores[key] = value;
        public static string GetString(string key) => valores.TryGetValue(key, out object v) ? v as string ?? "" : "";
        public static void SetInt(string key, int value) => valores[key] = value;
        public static int GetInt(string key) => valores.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void Save() { }
    }

    public static class Resources {
        // A sprite when Resources/NAME.png lies beside the build output, else null.
        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
    }

    public static class Debug {
        // There is no screen to draw on.
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

namespace UnityEngine.SceneManagement {
    // The scene is loaded at the end of the frame: see Host.Frame.
    public static class SceneManager {
        public static void LoadScene(int sceneBuildIndex) => Host.sceneRequested = sceneBuildIndex.ToString();
        public static void LoadScene(string sceneName) => Host.sceneRequested = sceneName;
    }
}

namespace UnityStandardAssets.CrossPlatformInput {
    using UnityEngine;

    public static class CrossPlatformInputManager {
        public static float GetAxis(string name) => Input.GetAxis(name);
        public static bool GetButtonDown(string name) => Input.GetKeyDown(name);
    }
}

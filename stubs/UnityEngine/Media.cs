// Stand-in for the game engine (not the engine): UI, text, sprites, sound, animation and
// particles only keep the state they are given, so a host can read what the player would see
// and hear.
using System.Collections.Generic;

namespace UnityEngine {
    public class SpriteRenderer : Component {
        public bool enabled = true;
        internal bool visible;
    }

    public class Sprite : Object {
    }

    public class AudioClip : Object {
    }

    public class AudioSource : Behaviour {
        public List<AudioClip> played { get; } = new List<AudioClip>();
        public bool isPlaying { get; private set; }
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour {
        public List<string> triggers { get; } = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI {
    public class Image : MonoBehaviour {
        // Kept within 0..1 as the engine keeps it; a copy keeps it too.
        [SerializeField] float relleno = 1;
        public float fillAmount { get => relleno; set => relleno = System.Math.Clamp(value, 0f, 1f); }
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }
}

namespace TMPro {
    using UnityEngine;

    public class TextMeshProUGUI : MonoBehaviour {
        public string text = "";
    }

    public class TMP_InputField : MonoBehaviour {
        public string text = "";
    }
}

namespace UnityEngine.Audio {
    using System.Collections.Generic;

    public class AudioMixer : Object {
        readonly Dictionary<string, float> valores = new Dictionary<string, float>();

        public bool SetFloat(string name, float value) {
            valores[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => valores.TryGetValue(name, out value);
    }
}

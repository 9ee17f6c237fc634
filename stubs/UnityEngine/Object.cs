// Stand-in for the game engine (not the engine): objects, components, transforms and their
// life cycle, as the game's scripts use them. The frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        static int ultimoId;
        internal readonly int id = ++ultimoId;
        internal bool destroyed;
        public string name { get; set; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) {
            bool aNulo = a is null || a.destroyed, bNulo = b is null || b.destroyed;
            return aNulo || bNulo ? aNulo && bNulo : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Host.destroys.Add((obj, Host.tiempo + t));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copia = Host.Clone(original, position, rotation);
            Host.Awaken(copia);
            return copia;
        }

        /// <summary>
        /// Casts to GameObject, so passing a component throws here; Unity keeps that component's
        /// GameObject instead.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).transform.root.gameObject.kept = true;
    }

    public class GameObject : Object {
        internal bool active = true, prefab, kept;
        internal readonly List<Component> components = new List<Component>();
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab) {
            this.name = name;
            this.prefab = prefab;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        // Prefabs (and their children) are kept apart: the loop doesn't run them and Find doesn't see them.
        internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

        public void SetActive(bool value) {
            active = value;
            if (value) {
                Host.Awaken(this);
            } else {
                foreach (Host.Coroutine c in Host.coroutines.Where(c => !c.owner.gameObject.activeInHierarchy)) c.done = true;
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour) Host.Awaken(this);
            return c;
        }

        public static GameObject Find(string name) => Host.Scene().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Scene().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Scene().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.tiempo + time));

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Send(this, methodName));

        public void StartCoroutine(IEnumerator routine) {
            if (routine == null) return;
            Host.Coroutine c = new Host.Coroutine { owner = this, routine = routine };
            Host.coroutines.Add(c);
            Host.Advance(c);
        }

        public void StopAllCoroutines() {
            foreach (Host.Coroutine c in Host.coroutines.Where(c => c.owner == this)) c.done = true;
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T { name = typeof(T).Name };
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute {
        public string fileName;
        public string menuName;
    }

    public class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component {
        Transform padre;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        // Setting the parent keeps the world position and rotation, as in the engine.
        public Transform parent {
            get => padre;
            set {
                Vector3 p = position;
                Quaternion r = rotation;
                SetParentLocal(value);
                position = p;
                rotation = r;
            }
        }

        internal void SetParentLocal(Transform nuevo) {
            padre?.children.Remove(this);
            padre = nuevo;
            nuevo?.children.Add(this);
        }

        internal Transform root => padre == null ? this : padre.root;

        public Vector3 position {
            get => padre == null ? localPosition : padre.position + padre.rotation * localPosition;
            set => localPosition = padre == null ? value : Quaternion.Inverse(padre.rotation) * (value - padre.position);
        }

        public Quaternion rotation {
            get => padre == null ? localRotation : padre.rotation * localRotation;
            set => localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 right => rotation * Vector3.right;
        public Transform GetChild(int index) => children[index];

        // "a/b" walks down by child names; inactive children are found too.
        public Transform Find(string n) {
            Transform t = this;
            foreach (string parte in n.Split('/')) {
                t = t.children.FirstOrDefault(c => c.gameObject.name == parte);
                if (t == null) return null;
            }
            return t;
        }

        // In local space: the object's rotation turns the step.
        public void Translate(Vector3 translation) => position += rotation * translation;
    }
}

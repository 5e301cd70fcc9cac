// Stand-in for the Unity engine, not Unity itself: only the members that src/ and the start call,
// under Unity's own names, and Unity's part of a frame (Motor.Kare): Start, Update, a plain physics step, scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Y }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public class Object
    {
        public string name;
        /// <summary>
        /// Unity destroys at the end of the frame and also removes components, while this stub
        /// removes only GameObjects, and at once.
        /// </summary>
        public static void Destroy(Object o) { if (o is GameObject g) Motor.Nesneler.Remove(g); }
        public static T FindObjectOfType<T>() where T : Object =>
            Motor.Nesneler.Where(o => o.activeSelf).SelectMany(o => o.bilesenler).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        internal List<Component> bilesenler = new();
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Motor.Nesneler.Add(this);
        }
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => bilesenler.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            bilesenler.Add(c);
            return c;
        }
        public static GameObject Find(string name) => Motor.Nesneler.FirstOrDefault(o => o.activeSelf && o.name == name);
        /// <summary>
        /// A method that no component has is skipped silently here, while Unity's SendMessage logs
        /// an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null) => Motor.Gonder(this, methodName, value);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { internal bool basladi; }
    public class Transform : Component { public Vector3 position; }
    public class Material : Object { }
    public class MeshRenderer : Component { public Material material; }
    public class BoxCollider : Component { }
    public class Collision { public GameObject gameObject; }
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal List<GameObject> degdi = new();
    }
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// The step is fixed at 0.02 s in this stub, while Unity's deltaTime varies from frame to
    /// frame.
    /// </summary>
    public static class Time { public static float deltaTime => 0.02f; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Input { public static bool GetKeyDown(KeyCode key) => Motor.Tus == key; }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory for the process only, while Unity writes PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, int> degerler = new();
        public static int GetInt(string key, int defaultValue = 0) => degerler.TryGetValue(key, out var d) ? d : defaultValue;
        public static void SetInt(string key, int value) => degerler[key] = value;
        public static void DeleteAll() => degerler.Clear();
    }

    // Not Unity's: what the player does each frame, set up by the start.
    public static class Motor
    {
        public static List<(string isim, Action doldur)> Sahneler = new();
        public static List<GameObject> Nesneler = new();
        public static KeyCode? Tus;
        internal static int Aktif;
        internal static object Istenen;

        // Start, Update and OnCollisionEnter are private in src/: found by name, as Unity finds them.
        static void Cagir(MonoBehaviour m, string metod, object deger)
        {
            var f = m.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            f?.Invoke(m, f.GetParameters().Length == 0 ? null : new[] { deger });
        }

        internal static void Gonder(GameObject o, string metod, object deger)
        {
            foreach (var m in o.bilesenler.OfType<MonoBehaviour>().ToList()) Cagir(m, metod, deger);
        }

        public static void Kare()
        {
            foreach (var m in Nesneler.Where(o => o.activeSelf).SelectMany(o => o.bilesenler.OfType<MonoBehaviour>()).Where(m => !m.basladi).ToList())
            {
                m.basladi = true;
                Cagir(m, "Start", null);
            }
            foreach (var o in Nesneler.ToList())
                if (o.activeSelf && Nesneler.Contains(o)) Gonder(o, "Update", null);
            foreach (var r in Nesneler.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null).ToList())
            {
                var p = r.transform.position += r.velocity * Time.deltaTime;
                // Contact here is any BoxCollider within half a unit on x and z, with height
                // ignored, unlike Unity's collider shapes.
                var simdi = Nesneler.Where(o => o != r.gameObject && o.GetComponent<BoxCollider>() != null
                    && Math.Abs(o.transform.position.x - p.x) <= .5f && Math.Abs(o.transform.position.z - p.z) <= .5f).ToList();
                foreach (var o in simdi.Except(r.degdi))
                {
                    Gonder(o, "OnCollisionEnter", new Collision { gameObject = r.gameObject });
                    Gonder(r.gameObject, "OnCollisionEnter", new Collision { gameObject = o });
                }
                r.degdi = simdi;
            }
            Tus = null;
            if (Istenen == null) return;
            int i = Istenen is int n ? n : Sahneler.FindIndex(s => s.isim == (string)Istenen);
            if (i < 0 || i >= Sahneler.Count) Debug.Log($"Scene '{Istenen}' is not in the build settings");
            else { Nesneler.Clear(); Aktif = i; Sahneler[i].doldur(); }
            Istenen = null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Motor.Sahneler[Motor.Aktif].isim };
        public static void LoadScene(int sceneBuildIndex) => Motor.Istenen = sceneBuildIndex;
        public static void LoadScene(string sceneName) => Motor.Istenen = sceneName;
    }
}

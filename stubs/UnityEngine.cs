// Stand-in for the Unity engine and TextMeshPro: no rendering, no physics (forces are summed,
// collisions are handed in). Only the members the game's scripts call, plus the engine's part
// (Motor): the scene, the frame loop that calls Start and Update, and collisions.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion { public float x, y, z, w; }

    public enum KeyCode { UpArrow, RightArrow, LeftArrow }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();
        /// <summary>
        /// Returns a value from min up to but never equal to max, since NextDouble stays below 1,
        /// whereas Unity's float Range can also return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)azar.NextDouble() * (max - min);
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pulsadas = new HashSet<KeyCode>(), anteriores = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode tecla) => pulsadas.Contains(tecla);
        public static bool GetKeyDown(KeyCode tecla) => pulsadas.Contains(tecla) && !anteriores.Contains(tecla);
    }

    public class Object
    {
        /// <summary>
        /// Takes the GameObject out of the scene at once, where Unity waits until the end of the
        /// frame; a component passed here is left in place, unlike Unity, which removes it.
        /// </summary>
        public static void Destroy(Object obj) => Motor.Escena.Remove(obj as GameObject);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copia = new GameObject(original.tag);
            copia.componentes.Clear();
            // Each component is cloned field by field, so fields holding objects, such as an
            // Animator's values, stay shared with the prefab, whereas Unity gives the copy its
            // own.
            copia.componentes.AddRange(original.componentes.Select(c => c.Copiar(copia)));
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        internal readonly List<Component> componentes = new List<Component>();
        public Transform transform => GetComponent<Transform>();

        // A prefab is kept out of the scene; Instantiate puts copies of it there.
        public GameObject(string tag = "Untagged", bool prefab = false)
        {
            this.tag = tag;
            AddComponent<Transform>();
            if (!prefab) Motor.Escena.Add(this);
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            componentes.Add(c);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Motor.Escena.FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copiar(GameObject destino)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = destino;
            return c;
        }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Canvas : Behaviour { }
    public class Collider : Component { }
    public class Texture2D : Object { }
    public class ScriptableObject : Object { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        /// <summary>
        /// Adds the offset straight to the position, whereas Unity's Translate by default moves
        /// along the object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation) => position = position + translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1;
        // The sum of every force added, read by the host and the tests.
        public Vector2 fuerza;
        public void AddForce(Vector2 force) => fuerza = new Vector2(fuerza.x + force.x, fuerza.y + force.y);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> valores = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => valores[name] = value;
        public bool GetBool(string name) => valores.TryGetValue(name, out var v) && v;
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> desplazamientos = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) => desplazamientos[name] = value;
        public Vector2 GetTextureOffset(string name) => desplazamientos.GetValueOrDefault(name);
    }

    public class Renderer : Component { public Material material = new Material(); }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        internal Collision2D(GameObject otro) => gameObject = otro;
    }

    // The engine's part: the scene, the frame loop and the collisions.
    public static class Motor
    {
        public static readonly List<GameObject> Escena = new List<GameObject>();
        static readonly HashSet<Component> iniciados = new HashSet<Component>();

        public static void Reiniciar()
        {
            Escena.Clear();
            iniciados.Clear();
            Input.pulsadas.Clear();
            Input.anteriores.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        // One frame: the held keys, then Start for each script new to the scene, then Update.
        public static void Fotograma(float duracion, params KeyCode[] teclas)
        {
            Input.anteriores = Input.pulsadas;
            Input.pulsadas = new HashSet<KeyCode>(teclas);
            Time.deltaTime = duracion * Time.timeScale;
            Time.time += Time.deltaTime;
            var scripts = Escena.SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts)
                if (Escena.Contains(s.gameObject) && iniciados.Add(s)) Llamar(s, "Start");
            foreach (var s in scripts)
                if (Escena.Contains(s.gameObject)) Llamar(s, "Update");
        }

        public static void Colision(GameObject a, GameObject b)
        {
            foreach (var s in a.componentes.OfType<MonoBehaviour>().ToList()) Llamar(s, "OnCollisionEnter2D", new Collision2D(b));
            foreach (var s in b.componentes.OfType<MonoBehaviour>().ToList()) Llamar(s, "OnCollisionEnter2D", new Collision2D(a));
        }

        // Scripts are called by name, as the engine does, so their methods may stay private.
        static void Llamar(MonoBehaviour s, string metodo, params object[] argumentos) =>
            s.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, argumentos);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text; }
}

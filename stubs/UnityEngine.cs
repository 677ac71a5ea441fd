// Stand-in for the Unity engine, written from what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static readonly Vector2 zero;

        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Object
    {
        /// <summary>
        /// Removes the object at once, while Unity destroys it only at the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.live.Remove(obj);

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        public static T[] FindObjectsOfType<T>() => GameObject.live.SelectMany(go => go.components).OfType<T>().ToArray();
    }

    public class GameObject
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public string name;
        public string tag;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject Find(string name) => live.Find(go => go.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => live.Find(go => go.tag == tag);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
        public Vector2 size;
    }

    public enum KeyCode
    {
        W, S, UpArrow, DownArrow
    }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds here, while Unity's deltaTime is the measured length of each
        /// frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.running = false;
    }

    public static class Engine
    {
        public static bool running;
        internal static int next = -1;
        static Action[] scenes;

        public static void Boot(params Action[] buildScenes)
        {
            scenes = buildScenes;
            running = true;
            GameObject.live.Clear();
            scenes[0]();
        }

        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            // Runs FixedUpdate exactly once per Frame, while Unity may run it zero or several
            // times in one frame.
            Call("FixedUpdate");
            Array.ForEach(Object.FindObjectsOfType<Rigidbody2D>(), Move);
            Call("Update");
            if (next >= 0)
            {
                GameObject.live.RemoveAll(go => !go.kept);
                scenes[next]();
                next = -1;
            }
        }

        static void Call(string message)
        {
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                behaviour.Send(message);
            }
        }

        static void Move(Rigidbody2D body)
        {
            Vector3 p = body.transform.position;
            body.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
            foreach (Collider2D trigger in Object.FindObjectsOfType<Collider2D>())
            {
                Vector3 c = trigger.transform.position;
                p = body.transform.position;
                if (Math.Abs(p.x - c.x) <= trigger.size.x / 2 && Math.Abs(p.y - c.y) <= trigger.size.y / 2)
                {
                    // Sends OnTriggerEnter2D on every frame the body overlaps a trigger box and
                    // needs no collider on the body, while Unity sends it once when contact
                    // between two colliders begins.
                    body.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send("OnTriggerEnter2D", trigger));
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.next = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public Action onClick;
    }
}

// A plain stand-in for the Unity engine, Unity UI and TextMesh Pro: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes the object from the scene at once, whereas Unity destroys it after the current
        /// frame's updates.
        /// </summary>
        public static void Destroy(GameObject o) => PlayerLoop.scene.Remove(o);
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf = true, started;
        public Transform transform = new();
        List<Component> components = new();
        public GameObject(string name) { this.name = name; PlayerLoop.scene.Add(this); }
        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string method, params object[] value)
        {
            foreach (var c in components)
                c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(c, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Transform { public Vector3 position; }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    /// <summary>
    /// Fixed at 0.1 seconds, whereas Unity measures each frame's real duration.
    /// </summary>
    public static class Time { public const float deltaTime = 0.1f; }
    public enum KeyCode { A, D, W }
    public static class Input
    {
        public static KeyCode[] now = { }, before = { };
        public static bool GetKey(KeyCode key) => now.Contains(key);
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
    }

    public enum ForceMode2D { Impulse }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
    }

    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }
        public void SetFloat(string name, float value) { }
        public void SetTrigger(string name) { }
    }

    public class SpriteRenderer : Component { public bool flipX; }
    public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
    public class Collider2D : Component { }
    public class LayerMask { }

    /// <summary>
    /// Ignores the mask and x and tests only height, whereas Unity looks for colliders inside the
    /// circle on the masked layers.
    /// </summary>
    public static class Physics2D { public static bool OverlapCircle(Vector3 point, float radius, LayerMask mask) => point.y <= radius; }

    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

    public static class PlayerLoop
    {
        public static List<GameObject> scene = new();
        static HashSet<(GameObject, GameObject)> touching = new();

        // click: a button's input, handled after Start as Unity's EventSystem does.
        public static void Frame(Action click, params KeyCode[] keys)
        {
            (Input.before, Input.now) = (Input.now, keys);
            var fresh = scene.Where(o => o.activeSelf && !o.started).ToList();
            fresh.ForEach(o => o.SendMessage("Awake"));
            fresh.ForEach(o => { o.started = true; o.SendMessage("Start"); });
            click?.Invoke();
            foreach (var o in scene.ToList()) if (o.activeSelf && o.started) o.SendMessage("Update");
            foreach (var body in scene.ToList())
            {
                var rigidbody = body.GetComponent<Rigidbody2D>();
                if (rigidbody == null) continue;
                ref var p = ref body.transform.position;
                // Gravity and a floor at y 0 are applied by hand. Unity has no such floor, and its
                // contacts follow collider shapes rather than this one-unit box.
                rigidbody.velocity.y -= 9.81f * Time.deltaTime;
                p.y += rigidbody.velocity.y * Time.deltaTime;
                if (p.y < 0) p.y = rigidbody.velocity.y = 0;
                foreach (var other in scene.ToList())
                {
                    var collider = other.GetComponent<Collider2D>();
                    var q = other.transform.position;
                    if (other == body || collider == null || !other.activeSelf || Math.Abs(q.x - p.x) > 1 || Math.Abs(q.y - p.y) > 1)
                        touching.Remove((body, other));
                    else if (touching.Add((body, other)))
                    {
                        body.SendMessage("OnTriggerEnter2D", collider);
                        other.SendMessage("OnTriggerEnter2D", body.GetComponent<Collider2D>());
                    }
                }
            }
            SceneManagement.SceneManager.Load();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        static int? next;
        static int index;
        public static event Action sceneLoaded;
        public static Scene GetActiveScene() => new(index);
        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;

        internal static void Load()
        {
            if (next == null) return;
            (next, index) = (null, next.Value);
            PlayerLoop.scene.Clear();
            sceneLoaded();
        }
    }
}

namespace UnityEngine.UI { public class Button : Component { } }

namespace UnityEngine.EventSystems { public class EventSystem { public static EventSystem current = new(); public GameObject currentSelectedGameObject; } }

namespace TMPro { public class TMP_Text { public string text; } }

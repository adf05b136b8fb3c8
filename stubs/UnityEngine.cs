// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// and the few that a host (the example, the tests) sets to play the engine's part. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Position and rotation are ignored here, whereas Unity places the copy at them.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => original.Copy();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        readonly List<Component> _components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            // Every object starts with a RectTransform as component 0. Unity gives a plain
            // Transform to objects created this way.
            AddComponent<RectTransform>();
        }

        public Transform transform => (Transform)_components[0];
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => _components.OfType<T>()
            .Concat(transform.children.Where(child => child.gameObject.activeSelf).Select(child => child.gameObject.GetComponentInChildren<T>()))
            .FirstOrDefault(found => found != null);

        // Calls the method on each component, as the engine calls Start, Update and OnGUI.
        public void SendMessage(string methodName)
        {
            // A component without the method is skipped silently. Unity, by default, reports an
            // error when no component receives the message.
            foreach (var component in _components.ToList())
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name) { activeSelf = activeSelf };
            copy._components.Clear();
            copy._components.AddRange(_components.Select(component => component.CopyTo(copy)));
            copy.transform.children = transform.children.Select(child => child.gameObject.Copy().transform).ToList();
            return copy;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform GetChild(int index) => children[index];
        public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);

        /// <summary>
        /// The transform is added to the new parent's list but never removed from an old one. Unity
        /// moves it out of its previous parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class RectTransform : Transform { public Vector2 sizeDelta; }

    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Rect(float x, float y, float width, float height);
    public record struct Color32(byte r, byte g, byte b, byte a);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public struct Quaternion { public static Quaternion identity => new Quaternion(); }
    public class Sprite : Object { }
    public class SpriteRenderer : Component { public Vector2 size; }
    public class Texture : Object { public int width, height; }

    // The phone's camera: the host puts a frame in front of it.
    public class WebCamTexture : Texture
    {
        public static Color32[] FramePixels;
        public static int FrameWidth, FrameHeight;
        public int requestedWidth, requestedHeight;

        public void Play() => (width, height) = (FrameWidth, FrameHeight);
        public Color32[] GetPixels32() => FramePixels;
        public void Stop() => Debug.Log("Camera stopped");
    }

    public class AudioSource : Component { public void Play() => Debug.Log("Playing sound"); }
    public enum ScaleMode { ScaleToFit }
    public enum ScreenOrientation { Portrait, LandscapeLeft, AutoRotation }
    public enum KeyCode { Escape, Mouse0 }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed here, unlike Unity, which reports the real display.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
        public static ScreenOrientation orientation;
    }

    public static class Input
    {
        // The keys pressed this frame, put here by the host.
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => KeysDown.Contains(key);
    }

    public static class Time
    {
        public static float timeScale = 1;
        // Each frame that the host runs lasts one second.
        public static float deltaTime => timeScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Log(message);
    }

    public static class Handheld { public static void Vibrate() => Debug.Log("Vibrate"); }
    public static class GUI { public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { } }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite, overrideSprite; }

    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : Component { public Image image => GetComponent<Image>(); }

    public class Dropdown : Component
    {
        int _value;
        public DropdownEvent onValueChanged = new DropdownEvent();

        public int value
        {
            get => _value;
            set { if (value != _value) onValueChanged.Invoke(_value = value); }
        }

        public class DropdownEvent
        {
            Action<int> _listeners;
            public void AddListener(Action<int> listener) => _listeners += listener;
            public void Invoke(int value) => _listeners?.Invoke(value);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Debug.Log("Loading scene " + sceneName);
    }
}

namespace UnityEngine.Networking { }

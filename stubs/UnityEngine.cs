// A plain stand-in for the Unity engine, Unity UI and Unity Ads.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;
        public static implicit operator bool(Object obj) => obj?.destroyed == false;
        /// <summary>
        /// Unity delays destruction until the end of the frame, but this stub marks the object
        /// destroyed at once.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new();
        public bool activeSelf = true;
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
        /// <summary>
        /// A name that no component has is skipped silently here, while Unity by default logs an
        /// error for a message with no receiver.
        /// </summary>
        public void SendMessage(string methodName, params object[] values)
        {
            foreach (var component in this ? components : [])
                component.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(component, values);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform = new();
        public string tag;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
        /// <summary>
        /// Runs the whole routine at once, adding one frame per step, where Unity spreads the steps
        /// over later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) Time.frameCount++; }
    }

    public class Transform { public Vector3 eulerAngles; public void Rotate(Vector3 eulers) => eulerAngles += eulers; }
    public class Collider : Component { }
    public class AudioSource : Component { public float volume; public bool isPlaying; public void Play() => isPlaying = true; }

    public class AsyncOperation
    {
        readonly int start = Time.frameCount;
        public float progress => Math.Min(0.9f, (Time.frameCount - start) * 0.3f);
        public bool isDone => Time.frameCount - start > 3;
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Screen { public static int sleepTimeout; }
    public static class SleepTimeout { public const int NeverSleep = -1; }
    public enum KeyCode { Escape }
    public static class Input { public static KeyCode? held; public static bool GetKey(KeyCode key) => held == key; }
    public static class Time { public static float timeScale = 1; public static int frameCount; }
    public static class Application { public static void Quit() => Debug.Log("Quit"); public static void OpenURL(string url) => Debug.Log("Open " + url); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static AsyncOperation LoadSceneAsync(string scene) { Debug.Log("Loading scene " + scene); return new(); } }
}

namespace UnityEngine.UI
{
    public class Slider : Component { public float value; }
    public class Button : Component { public bool interactable = true; }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;
        public static void Initialize(string gameId, bool testMode) { initialized = true; Debug.Log("Ads initialized: " + gameId); }
        public static bool IsReady(string placementId = null) => initialized;
        public static void Show(string placementId = null) => Debug.Log("Ad shown: " + (placementId ?? "default"));
    }
}

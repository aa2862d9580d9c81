// Stand-in for the Unity engine, which is not here: only the engine members that the scripts in
// src/ call. Sound, animation and quitting are only told on the console.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z = 0);

    public class Transform { public Vector3 position; }

    public class GameObject { public string tag = "Untagged"; public bool CompareTag(string tag) => this.tag == tag; }

    public class Component
    {
        public GameObject gameObject = new();
        public Transform transform = new();

        // As the engine calls Start, Update and OnTriggerEnter2D, private ones too.
        public void SendMessage(string methodName, object value = null)
        {
            // When no method has that name, GetMethod gives null and the next line throws; Unity
            // instead only logs an error.
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component { }

    public class Camera : Component { public static Camera main = new(); }

    // A unit box around its position.
    public class Collider2D : Component
    {
        public bool IsTouching(Collider2D collider) =>
            Math.Abs(transform.position.x - collider.transform.position.x) <= 1
            && Math.Abs(transform.position.y - collider.transform.position.y) <= 1;
    }

    public class AudioClip { public string name; }

    public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("Sound " + clip.name + " played at " + position); }

    public class Animator { public void SetTrigger(string name) => Debug.Log("Animator trigger " + name); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// These prefs are kept only in memory for this process, while Unity keeps them between
        /// runs.
        /// </summary>
        static Dictionary<string, object> prefs = new();
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static float GetFloat(string key, float defaultValue = 0f) => prefs.TryGetValue(key, out object v) ? (float)v : defaultValue;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Mathf { public static float Round(float f) => (float)Math.Round(f); }

    // Set by whoever plays the engine's part.
    public static class Time { public static float deltaTime; }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() { Debug.Log("Application quits"); quitting?.Invoke(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// The active scene changes at once here, while Unity finishes the load only in the next
        /// frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { active.buildIndex = sceneBuildIndex; Debug.Log("Scene " + sceneBuildIndex + " loaded"); }
    }
}

namespace UnityEngine.UI { public class Text { public string text; } }

namespace TMPro { public class TextMeshProUGUI { public string text; } }

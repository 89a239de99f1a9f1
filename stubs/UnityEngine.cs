// A plain stand-in for the Unity engine, not Unity: only the members that the game's scripts call,
// and what a host and a test need to play the engine's part (Scene.Load, SendMessage, Time.Frame)
// and to see the result (activeSelf, a sprite's name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }

    public class Sprite : Object { }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public string tag = "Untagged";
        public GameObject() : this("GameObject") { }
        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class Component : Object
    {
        public GameObject gameObject = new GameObject();
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    }

    public class Collider2D : Component { }

    public class SpriteRenderer : Component { public Sprite sprite; }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Calls the script's method of that name, private or not, as the engine does for Start,
        // Update and OnTriggerEnter2D.
        public void SendMessage(string methodName, object value = null) =>
            GetType().GetMethod(methodName, Any).Invoke(this, value == null ? null : new[] { value });

        public void StartCoroutine(string methodName) =>
            Time.Run((IEnumerator)GetType().GetMethod(methodName, Any).Invoke(this, null));
    }

    // Simulated time: the host moves the clock on frame by frame, nothing sleeps.
    public static class Time
    {
        public static float time;
        static readonly List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)>();

        // Counted in steps of 0.1 ms, so that float sums such as 1.2 + 0.4 meet the clock exactly.
        static float Step(float seconds) => (float)Math.Round(seconds, 4);

        public static void Frame(float deltaTime)
        {
            time = Step(time + deltaTime);
            foreach (var due in waiting.Where(w => w.at <= time).ToList())
            {
                waiting.Remove(due);
                Run(due.routine);
            }
        }

        // Runs a coroutine up to its next yield; a WaitForSeconds puts it off, anything else to the next frame.
        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, Step(time + ((routine.Current as WaitForSeconds)?.seconds ?? 0))));
        }
    }

    // Stands for the scene that Unity loads: a new script whose public object fields each hold a
    // new object named after the field.
    public static class Scene
    {
        public static T Load<T>() where T : MonoBehaviour, new()
        {
            var script = new T();
            foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (typeof(Object).IsAssignableFrom(field.FieldType))
                {
                    var value = (Object)Activator.CreateInstance(field.FieldType);
                    value.name = field.Name;
                    field.SetValue(script, value);
                }
            return script;
        }
    }

    public enum SystemLanguage { Spanish, English, Portuguese, Japanese, German, Unknown }

    public static class Application
    {
        // Follows the machine's language, which .NET takes from LANG.
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
            {
                "es" => SystemLanguage.Spanish,
                "en" => SystemLanguage.English,
                "pt" => SystemLanguage.Portuguese,
                "ja" => SystemLanguage.Japanese,
                "de" => SystemLanguage.German,
                _ => SystemLanguage.Unknown,
            };
    }

    // Keeps its values in PlayerPrefs.txt in the working directory, one key=value a line: read at
    // first use, written by Save.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= !File.Exists(FileName)
            ? new Dictionary<string, int>()
            : File.ReadLines(FileName).Select(line => line.Split('=')).Where(kv => kv.Length == 2)
                .ToDictionary(kv => kv[0].Trim(), kv => int.Parse(kv[1]));

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void Save() { File.WriteAllLines(FileName, Values.Select(kv => kv.Key + "=" + kv.Value)); }
        public static void DeleteAll() { values = new Dictionary<string, int>(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color;
    }
}

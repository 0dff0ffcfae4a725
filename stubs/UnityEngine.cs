// Stand-in for the Unity engine: only the members that YouWon and the start use.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<object> components = new List<object>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Inactive objects are found too, unlike Unity, whose Find returns only active ones.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponentInChildren<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Transform { public int childCount; }

    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the routine to its end at once, so yields such as WaitForSeconds take no time,
        /// unlike Unity, which resumes it over later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

    public static class Time { public static float deltaTime; }

    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            loadedLevelName = name;
        }
    }

    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, string> prefs = File.Exists(file)
            ? File.ReadLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static float GetFloat(string key) => prefs.TryGetValue(key, out var value) ? float.Parse(value) : 0;
        public static string GetString(string key) => prefs.GetValueOrDefault(key, "");
        public static void SetFloat(string key, float value) => prefs[key] = value.ToString();
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void Save() => File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
    }
}

namespace UnityEngine.UI { public class InputField { public string text = ""; } }

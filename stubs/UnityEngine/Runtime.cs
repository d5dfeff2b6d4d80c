// Stand-in for the Unity engine (not rebuilt): time, input, screen and camera, logging, player
// prefs, resources, sprites, audio (silent) and the animator.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        None,
        Escape,
        F
    }

    /// <summary>
    /// Set by the host through EngineHost for one frame.
    /// </summary>
    public static class Input
    {
        internal static bool s_Down;
        internal static bool s_Up;
        internal static KeyCode s_Key;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_Up; }
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && s_Key == key; }

        internal static void EndFrame()
        {
            s_Down = false;
            s_Up = false;
            s_Key = KeyCode.None;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main { get { return FindObjectOfType<Camera>(); } }

        /// <summary>
        /// Orthographic: the screen's centre is the camera's position, and its height is twice
        /// orthographicSize world units.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return s_Ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { s_Ints[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { s_Ints.Clear(); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        /// <summary>
        /// Ends the host's loop.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            EngineHost.QuitRequested = true;
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>
        /// A TextAsset from Resources/PATH.bytes beside the build output, or null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".bytes");
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file))
            {
                return null;
            }
            return new TextAsset { name = path, bytes = File.ReadAllBytes(file) } as T;
        }

        /// <summary>
        /// Every live object of that type, inactive ones included.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in EngineHost.s_Objects)
            {
                if (go is T g)
                {
                    found.Add(g);
                }
                found.AddRange(go.GetComponents<T>());
            }
            return found.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
        public int order { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Silent: it only keeps whether it is playing.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_Name;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            m_Name = name;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }

        public bool IsName(string name) { return name == m_Name; }
    }

    public class Animator : Behaviour
    {
        private readonly List<(string name, float length, string trigger)> m_States = new List<(string, float, string)>();
        private int m_Current;
        private float m_EnteredAt;

        /// <summary>
        /// Stands in for the controller asset: the first state added is the entry state, and a
        /// state with a trigger is reached from any state when that trigger is set.
        /// </summary>
        public void AddState(string name, float length, string trigger = null)
        {
            m_States.Add((name, length, trigger));
        }

        public void SetTrigger(string trigger)
        {
            int next = m_States.FindIndex(s => s.trigger == trigger);
            if (next >= 0)
            {
                m_Current = next;
                m_EnteredAt = Time.time;
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (m_States.Count == 0)
            {
                return new AnimatorStateInfo(null, 0);
            }
            var state = m_States[m_Current];
            return new AnimatorStateInfo(state.name, state.length > 0 ? (Time.time - m_EnteredAt) / state.length : 1);
        }

        internal override void Activated()
        {
            m_Current = 0;
            m_EnteredAt = Time.time;
        }
    }
}

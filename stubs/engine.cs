// Stand-in for the Unity engine's own part, which the game's scripts never call: scenes by name,
// prefabs, one frame at a time, taps, and the draws of the last frame. The start (example/) and the
// tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static string PrefsFile = "PlayerPrefs.txt";
        public static readonly List<(string what, Rect rect)> Draws = new List<(string, Rect)>();
        public static IEnumerable<GameObject> Objects => scene;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        internal static string levelToLoad;
        static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        static readonly List<(GameObject gameObject, float at)> destroys = new List<(GameObject, float)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static float clock;

        public static void AddScene(string name, Action build) => builders[name] = build;

        // Every object of the scene goes, then the scene's builder makes the new one.
        public static void LoadScene(string name)
        {
            scene.ForEach(g => g.inScene = false);
            scene.Clear();
            pending.Clear();
            live.Clear();
            destroys.Clear();
            builders[name]();
        }

        // An object kept out of the scene: not found, not updated; the original for Instantiate.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        public static void Frame()
        {
            var starting = pending.Where(s => s.gameObject.inScene).ToList();
            pending.Clear();
            starting.ForEach(s => Call(s, "Awake"));
            starting.ForEach(s => Call(s, "Start"));
            live.AddRange(starting);
            foreach (var script in live.ToList())
                if (script.enabled && script.gameObject.inScene) Call(script, "Update");
            Draws.Clear();
            foreach (var script in live.ToList())
            {
                if (!script.enabled || !script.gameObject.inScene) continue;
                GUI.matrix = Matrix4x4.identity;
                GUI.color = new Color(1, 1, 1, 1);
                Call(script, "OnGUI");
            }
            foreach (var due in destroys.Where(d => d.at <= clock).ToList())
            {
                destroys.Remove(due);
                scene.Remove(due.gameObject);
                due.gameObject.inScene = false;
                live.RemoveAll(s => s.gameObject == due.gameObject);
            }
            if (levelToLoad != null)
            {
                string name = levelToLoad;
                levelToLoad = null;
                LoadScene(name);
            }
            clock += Time.deltaTime;
            Input.touches = new Touch[0];
            Input.buttonDown = false;
        }

        // One frame with a tap at a GUI point (y from the top), as a phone's touch reaches the engine.
        public static void Tap(float x, float y)
        {
            var at = new Vector2(x, Screen.height - y);
            Input.touches = new[] { new Touch { position = at, phase = TouchPhase.Began } };
            Input.mousePosition = new Vector3(at.x, at.y, 0);
            Input.buttonDown = true;
            Frame();
        }

        internal static void Join(GameObject gameObject)
        {
            gameObject.inScene = true;
            scene.Add(gameObject);
        }

        internal static void DestroyLater(GameObject gameObject, float t) => destroys.Add((gameObject, clock + t));

        internal static void Draw(string what, Rect r)
        {
            var m = GUI.matrix;
            Draws.Add((what, new Rect(m.m00 * r.x + m.m03, m.m11 * r.y + m.m13, m.m00 * r.width, m.m11 * r.height)));
        }

        // Calls a script's method by name, as the engine's messages do; false when it has none.
        internal static bool Call(MonoBehaviour script, string method, params object[] args)
        {
            var found = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            return found != null;
        }
    }
}

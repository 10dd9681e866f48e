// Stand-in for the Unity engine's GUI, input, screen, time, settings and application (namespace
// UnityEngine): only the members that the game's scripts call, under the engine's names. Nothing is
// drawn: each GUI call is recorded for the frame (Engine.Draws).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class GUI
    {
        public static int depth;
        public static Color color = new Color(1, 1, 1, 1);
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static void DrawTexture(Rect position, Texture2D image) => Engine.Draw(image.name, position);
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw(text, position);
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
        {
            var m = GUI.matrix;
            GUI.matrix = new Matrix4x4
            {
                m00 = scale.x * m.m00, m03 = scale.x * (m.m03 - pivot.x) + pivot.x,
                m11 = scale.y * m.m11, m13 = scale.y * (m.m13 - pivot.y) + pivot.y,
            };
        }
    }

    public class GUIStyle
    {
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public enum TouchPhase { Began }

    public enum KeyCode { F12 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // Fed by Engine.Tap: a touch in phase Began and the mouse button down, for one frame. Input y
    // counts from the bottom of the screen.
    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        internal static bool buttonDown;
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButton(int button) => buttonDown;
        public static bool GetMouseButtonDown(int button) => buttonDown;
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, Android }

    public static class Application
    {
        public static int targetFrameRate;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void LoadLevel(string name) => Engine.levelToLoad = name;
    }

    public static class Time
    {
        public static float deltaTime => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
        public static float timeScale = 1;
    }

    // Kept as key=value lines in Engine.PrefsFile, so they last from launch to launch.
    public static class PlayerPrefs
    {
        public static string GetString(string key) => Read().TryGetValue(key, out var value) ? value : "";

        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(Engine.PrefsFile, prefs.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, string> Read() => !File.Exists(Engine.PrefsFile) ? new Dictionary<string, string>() :
            File.ReadAllLines(Engine.PrefsFile).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
    }
}

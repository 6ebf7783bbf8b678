// Stand-in for Unity's platform services: Time, Screen, Input (set by the player program),
// Application, QualitySettings, Resources, Debug, the immediate-mode GUI, WWW (an HTTP GET) and
// AndroidJavaObject (no Android runtime here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttonsUp = new HashSet<string>();
        static readonly List<Touch> touches = new List<Touch>();
        static bool mouseDown;

        public static Vector3 mousePosition { get; set; }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0f; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        public static bool GetButtonUp(string name) { return buttonsUp.Contains(name); }
        /// <summary>The button goes up in the next frame.</summary>
        public static void ReleaseButton(string name) { buttonsUp.Add(name); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static void PressMouse() { mouseDown = true; }

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>Finger id touches the screen, or drags there if it is already down.</summary>
        public static void SetTouch(int id, Vector2 position)
        {
            int i = touches.FindIndex(t => t.fingerId == id);
            var touch = new Touch { fingerId = id, position = position, phase = i < 0 ? TouchPhase.Began : TouchPhase.Moved };
            if (i < 0) touches.Add(touch); else touches[i] = touch;
        }

        public static void LiftTouch(int id)
        {
            int i = touches.FindIndex(t => t.fingerId == id);
            if (i >= 0) touches[i] = new Touch { fingerId = id, position = touches[i].position, phase = TouchPhase.Ended };
        }

        public static void Reset() { axes.Clear(); buttonsUp.Clear(); touches.Clear(); mouseDown = false; mousePosition = Vector3.zero; }

        internal static void EndFrame()
        {
            buttonsUp.Clear();
            mouseDown = false;
            touches.RemoveAll(t => t.phase == TouchPhase.Ended);
            for (int i = 0; i < touches.Count; i++)
                touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
        }
    }

    public enum SystemLanguage { English, Russian, Ukrainian, Belarusian }

    public static class Application
    {
        public static bool isMobilePlatform;
        public static int loadedLevel { get; internal set; }

        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("ru")) return SystemLanguage.Russian;
                if (lang.StartsWith("uk")) return SystemLanguage.Ukrainian;
                if (lang.StartsWith("be")) return SystemLanguage.Belarusian;
                return SystemLanguage.English;
            }
        }

        public static void LoadLevel(int index) { Engine.RequestLoad(index); }
        public static void LoadLevelAsync(int index) { Engine.RequestLoad(index); }
        public static void Quit() { Console.WriteLine("quit"); Engine.QuitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Resources
    {
        /// <summary>Loads Resources/PATH.txt beside the program as a TextAsset.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) && typeof(T) == typeof(TextAsset) ? new TextAsset(File.ReadAllText(file)) as T : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class GUI
    {
        static GUISkin _skin = new GUISkin();
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<string> Drawn = new List<string>();

        public static GUISkin skin { get { return _skin; } set { _skin = value ?? new GUISkin(); } }

        internal static void BeginFrame() { Drawn.Clear(); }

        /// <summary>True when the mouse went down inside the rect (top-left origin) this frame.</summary>
        public static bool Button(Rect rect, string text)
        {
            Drawn.Add("Button " + rect + " " + text);
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && rect.Contains(new Vector2(m.x, Screen.height - m.y));
        }

        public static void Box(Rect rect, string text, GUIStyle style)
        {
            Drawn.Add("Box " + rect + " " + style.name);
        }
    }

    /// <summary>Stand-in for Unity's WWW: a real HTTP GET that runs in the background (a URL with no
    /// scheme is taken as http://). It goes through the proxy that http_proxy names, if any.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<HttpResponseMessage> request;

        public WWW(string url) { request = client.GetAsync(url.Contains("://") ? url : "http://" + url); }

        public bool isDone { get { return request.IsCompleted; } }

        /// <summary>Null while the request runs and when it succeeded, else why it failed.</summary>
        public string error
        {
            get
            {
                if (!request.IsCompleted) return null;
                if (!request.IsCompletedSuccessfully) return request.Exception?.InnerException.Message ?? "timed out";
                var response = request.Result;
                return response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
            }
        }
    }

    /// <summary>There is no Android runtime here, so the object prints its Java class and arguments.</summary>
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Console.WriteLine("android " + className + "(" + string.Join(", ", args) + ")");
        }
    }
}

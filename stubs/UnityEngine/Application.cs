// Stand-in for the Unity engine: the application, saved preferences, screen, time and input.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        ChineseSimplified,
        ChineseTraditional,
        English
    }

    public class AsyncOperation
    {
        internal readonly string scene;

        internal AsyncOperation(string scene) => this.scene = scene;

        public float progress { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Read from the environment's LANG.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("zh_TW") || lang.StartsWith("zh_HK"))
                {
                    return SystemLanguage.ChineseTraditional;
                }
                return lang.StartsWith("zh") ? SystemLanguage.ChineseSimplified : SystemLanguage.English;
            }
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingScene = name;

        public static void LoadLevel(int index) => Engine.pendingScene = Engine.SceneName(index);

        /// <summary>Progresses over a few frames, then switches.</summary>
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            var operation = new AsyncOperation(levelName);
            Engine.loads.Add(operation);
            return operation;
        }

        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);

        public static void Quit() => Console.WriteLine("application: quit");
    }

    /// <summary>Kept in memory and saved to PlayerPrefs.txt in the working directory as key=value
    /// lines, read back at the first use.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";

        /// <summary>
        /// Values stay in memory until Save. Unity also writes them when the application quits, but
        /// Quit here only prints, so unsaved values are lost when the process ends.
        /// </summary>
        public static void SetString(string key, string value) => Prefs[key] = value;

        public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void Save() => File.WriteAllLines(path, Prefs.Select(pair => pair.Key + "=" + pair.Value));

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, string>();
            File.Delete(path);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain settable fields here, set by the host; in Unity, width and height are
        /// read-only and come from the display.
        /// </summary>
        public static int width, height;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>A frame is 1/60 s of real time.</summary>
        public static float deltaTime => timeScale / 60f;
    }

    /// <summary>
    /// Only None and Escape exist here, unlike Unity's full key list, so the host's key command
    /// accepts no other name.
    /// </summary>
    public enum KeyCode
    {
        None,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum Space
    {
        World,
        Self
    }

    public struct Touch
    {
        public TouchPhase phase;

        /// <summary>Screen point, y from the bottom.</summary>
        public Vector2 position;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;

        public static int touchCount => Engine.touches.Count;

        public static Touch GetTouch(int index) => Engine.touches[index];
    }
}

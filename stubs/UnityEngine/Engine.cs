// Stand-in for the Unity engine: the player loop. Scenes are registered by name in build order; a frame
// runs Start for new scripts, Update, due Invokes, LateUpdate, OnGUI (a click pass, then a draw pass) and
// then a pending scene switch. Awake runs as a scene loads.
using System.Reflection;

namespace UnityEngine
{
    /// <summary>One texture or button drawn in the last frame, turned by Angle degrees.</summary>
    public record struct DrawCall(string Name, Rect Rect, float Angle);

    public static class Engine
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static double time;
        static KeyCode nextKey;
        static Vector2? nextClick;
        static List<Touch> nextTouches = new List<Touch>();

        internal static string pendingScene;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static KeyCode key;
        internal static List<Touch> touches = new List<Touch>();
        internal static bool clicking;
        internal static float guiAngle;

        public static string Scene { get; private set; }
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<DrawCall> Drawn = new List<DrawCall>();

        /// <summary>The first scene added is index 0.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static string SceneName(int index) => scenes[index].name;

        /// <summary>Drops the current scene's objects, builds the named one and runs Awake.</summary>
        public static void Load(string name)
        {
            Objects.Clear();
            started.Clear();
            invokes.Clear();
            loads.Clear();
            pendingScene = null;
            Scene = name;
            Console.WriteLine("scene: " + name);
            scenes.First(scene => scene.name == name).build();
            // Only the enabled scripts of active objects get Awake here. Unity also wakes disabled
            // scripts, and it wakes an inactive object's scripts when the object is first
            // activated, which never happens here.
            foreach (var script in Scripts())
            {
                Send(script, "Awake");
            }
        }

        public static void Click(Vector2 guiPoint) => nextClick = guiPoint;

        public static void PressKey(KeyCode code) => nextKey = code;

        public static void AddTouch(Touch touch) => nextTouches.Add(touch);

        public static void Frame()
        {
            key = nextKey;
            nextKey = KeyCode.None;
            touches = nextTouches;
            nextTouches = new List<Touch>();
            time += Time.deltaTime;

            foreach (var script in Scripts().Where(started.Add))
            {
                Send(script, "Start");
            }
            foreach (var script in Scripts())
            {
                Send(script, "Update");
            }
            foreach (var call in invokes.Where(call => call.due <= time + 1e-6).ToList())
            {
                invokes.Remove(call);
                Send(call.script, call.method);
            }
            foreach (var script in Scripts())
            {
                Send(script, "LateUpdate");
            }
            if (nextClick != null)
            {
                Event.current.mousePosition = nextClick.Value;
                nextClick = null;
                clicking = true;
                // Unity calls OnGUI once per GUI event. Here there is at most one click pass,
                // whose draws are not recorded, and then one draw pass.
                OnGUI();
                clicking = false;
            }
            Drawn.Clear();
            OnGUI();

            foreach (var load in loads)
            {
                // Progress rises by a fixed 0.25 per frame, so the scene switches at the end of
                // the fourth frame, counting the one that made the call, however long the load
                // would take in Unity.
                load.progress = Math.Min(1f, load.progress + 0.25f);
                if (load.progress >= 1f)
                {
                    pendingScene = load.scene;
                }
            }
            if (pendingScene != null)
            {
                Load(pendingScene);
            }
        }

        static void OnGUI()
        {
            foreach (var script in Scripts())
            {
                guiAngle = 0f;
                Send(script, "OnGUI");
            }
        }

        internal static void Draw(string name, Rect rect)
        {
            if (!clicking)
            {
                Drawn.Add(new DrawCall(name, rect, guiAngle));
            }
        }

        internal static void Schedule(MonoBehaviour script, string method, float delay) => invokes.Add((script, method, time + delay));

        static List<MonoBehaviour> Scripts() => Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();

        internal static void Send(MonoBehaviour script, string method, object value = null)
        {
            var handler = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            handler?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, handler.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}

using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from the host's scenes with fresh saved switches and flags, English, and the
/// printed lines captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    static GameTest() => Scenes.Register();

    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Time.timeScale = 1;
        Event.current.mousePosition = default;
        SimpleGUI.IsPause = SimpleGUI.isGameOver = SimpleGUI.isLevelclear = SimpleGUI.isRevive = SimpleGUI.isStop = SimpleGUI.isSaved = false;
        MainMenuScript.isLevelSelect = MainMenuScript.ModeScreen = MainMenuScript.isQuit = false;
    }

    public void Dispose() => Console.SetOut(console);

    protected string Printed => output.ToString();

    /// <summary>Loads the scene and runs its first frame, as the host does.</summary>
    protected static void Open(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    protected static GameObject Find(string name) => Engine.Objects.Single(o => o.name == name);

    protected static bool Active(string name) => Find(name).activeSelf;

    protected static Vector3 Position(string name) => Find(name).transform.position;

    protected static Vector3 Angles(string name) => Find(name).transform.localEulerAngles;

    protected static Rect Drawn(string name) => Engine.Drawn.Single(call => call.Name == name).Rect;

    protected static bool Drew(string name) => Engine.Drawn.Any(call => call.Name == name);

    protected static void Collide(string name, string other) => Find(name).SendMessage("OnCollisionEnter", new Collision(Find(other)));
}

/*
 * Run dispatches each line on its first word. Clicks, keys and touches are only queued in Engine
 * and take effect in the next Engine.Frame, so a click shows nothing until a "frames" command
 * follows it, while "mouse" moves the pointer at once. A failing command prints one error line,
 * and the loop goes on to the next line.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Does Unity's part: registers the scenes, loads scene 0 and runs it on commands read from standard
// input, one per line, until the input ends. The scene shows after its first frame, as in Unity.
Scenes.Register();
Engine.Load("MainMenu");
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Runs of spaces give no empty words; a blank line gives no words at all and is skipped.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        Run(words);
    }
    catch (Exception e)
    {
        // A missing argument shows here as IndexOutOfRangeException, and a bad number as
        // FormatException.
        Console.WriteLine($"error: {e.GetType().Name}: {e.Message}");
    }
}

static void Run(string[] words)
{
    // Invariant culture, so "12.5" parses the same whatever the machine's culture is.
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    switch (words[0])
    {
        case "frames":
            // With no count this runs one frame; "frames 3" counts i down 3, 2, 1; a count of zero
            // or below runs none.
            for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--)
            {
                Engine.Frame();
            }
            break;
        case "click":
            Engine.Click(new Vector2(Number(1), Number(2)));
            break;
        case "mouse":
            Event.current.mousePosition = new Vector2(Number(1), Number(2));
            break;
        case "key":
            // Names match case-insensitively, so "escape" works; an unknown name throws and is
            // reported as an error.
            Engine.PressKey(Enum.Parse<KeyCode>(words[1], true));
            break;
        case "touch":
            Engine.AddTouch(new Touch { position = new Vector2(Number(1), Number(2)), phase = Enum.Parse<TouchPhase>(words[3], true) });
            break;
        case "button":
            // Picks the first object, in scene order, with a script that has a public instance
            // method of that name; SendMessage then calls that method on every script of the
            // object.
            var owner = Engine.Objects.FirstOrDefault(o => o.GetComponents<MonoBehaviour>().Any(s => s.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance) != null));
            if (owner == null)
            {
                Console.WriteLine("no script in this scene has " + words[1]);
                break;
            }
            owner.SendMessage(words[1]);
            break;
        case "collide":
            // Only A's scripts receive the contact, with B as the other object.
            Find(words[1]).SendMessage("OnCollisionEnter", new Collision(Find(words[2])));
            break;
        case "show":
            Show();
            break;
        default:
            Console.WriteLine("commands: frames N, click X Y, mouse X Y, key NAME, touch X Y PHASE, button METHOD, collide A B, show");
            break;
    }
}

static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

static void Show()
{
    Console.WriteLine($"scene {Engine.Scene}, time scale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}");
    foreach (var o in Engine.Objects)
    {
        var state = $"  {o.name}: {(o.activeSelf ? "active" : "inactive")}, position {o.transform.position}, angles {o.transform.localEulerAngles}";
        var sound = o.GetComponent<AudioSource>();
        if (sound != null)
        {
            state += $", sound {(sound.isPlaying ? "playing" : "stopped")}{(sound.mute ? " muted" : "")}";
        }
        var animation = o.GetComponent<Animation>();
        if (animation != null)
        {
            state += $", animation {animation.playing} {(animation.enabled ? "running" : "frozen")}";
        }
        var flare = o.GetComponent<LensFlare>();
        if (flare != null)
        {
            state += $", flare brightness {flare.brightness.ToString(CultureInfo.InvariantCulture)}";
        }
        Console.WriteLine(state);
    }
    Console.WriteLine("drawn in the last frame:");
    foreach (var call in Engine.Drawn)
    {
        // The angle appears only when it is nonzero, with up to two decimals.
        Console.WriteLine($"  {call.Name} {call.Rect}{(call.Angle != 0 ? FormattableString.Invariant($" turned {call.Angle:0.##}") : "")}");
    }
}

/*
 * Register fixes the screen at 1000 by 800 and adds four scenes in index order. Each builder runs
 * inside Engine.Load after the old scene is cleared. Every new GameObject joins Engine.Objects at
 * once, so creation order is also the order in which its scripts get Awake, Start, Update and
 * OnGUI. All fields are filled before Awake, because Load sends it only after the builder returns.
 */
using UnityEngine;

/// <summary>
/// Unity's part that the scenes held: the objects, names and fields that the game's scripts use, built
/// in code. Textures and clips are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>Sets the screen and registers the scenes in build order.</summary>
    public static void Register()
    {
        Screen.width = 1000;
        Screen.height = 800;
        // Index 0 is MainMenu, 1 is splash, 2 is Level_1 and 3 is NighMode, as
        // Application.LoadLevel(int) reads them.
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("splash", Splash);
        Engine.AddScene("Level_1", Level);
        Engine.AddScene("NighMode", Level);
    }

    static void MainMenu()
    {
        var camera = new GameObject("Main Camera");
        camera.transform.localEulerAngles = new Vector3(0, 90, 0);
        camera.AddComponent<AudioSource>();
        var menu = camera.AddComponent<MainMenuScript>();
        // Apart from game_audio's AudioSource, these menu objects carry only a transform, and all
        // of them start active.
        menu.game_audio = new GameObject("game_audio");
        menu.game_audio.AddComponent<AudioSource>();
        menu.panelObj = new GameObject("panel");
        menu.soundOnObj = new GameObject("soundOn");
        menu.soundOffObj = new GameObject("soundOff");
        menu.MusicOnObj = new GameObject("MusicOn");
        menu.MusicOffObj = new GameObject("MusicOff");
        menu.NoAdObj = new GameObject("NoAd");
        menu.titleEng = new GameObject("titleEng");
        menu.TitleCh = new GameObject("TitleCh");
        menu.likeBtn = new GameObject("like");
        menu.helpBtn = new GameObject("help");
        menu.btnclickSound = new AudioClip { name = "btnclick" };
        menu.skin = Skin();
        menu.levelBg = Blank("levelBg");
        menu.BgBar = Blank("BgBar");
        menu.quitTexEng = Blank("quitTexEng");
        menu.quitTexCh = Blank("quitTexCh");
        menu.Text = Blank("Text");
        menu.fullProgressBar = Blank("fullProgressBar");
        menu.emptyProgressBar = Blank("emptyProgressBar");
        menu.carImg = Blank("carImg");
        // Created last, so PluginTest's Awake and per-frame calls come after MainMenuScript's.
        new GameObject("Ads").AddComponent<PluginTest>();
    }

    /// <summary>45 custom styles; the menu picks them by index.</summary>
    static GUISkin Skin()
    {
        // Every style starts named "style i"; only the names matter, since a button's draw call
        // records its style's name.
        var styles = new GUIStyle[45];
        for (int i = 0; i < styles.Length; i++)
        {
            styles[i] = new GUIStyle { name = "style " + i };
        }
        // Style index for each level, level 1 first. Level 9 is levels[8] = 23, because 22 holds
        // the locked style; 30 to 31 and 39 to 42 keep their default names.
        int[] levels = { 14, 15, 16, 17, 18, 19, 20, 21, 23, 24, 25, 26, 27, 28, 29, 34, 35, 36, 37, 38 };
        for (int level = 1; level <= levels.Length; level++)
        {
            styles[levels[level - 1]].name = "level " + level;
        }
        styles[22].name = "locked";
        styles[32].name = "back";
        styles[33].name = "back Chinese";
        styles[43].name = "yes";
        styles[44].name = "no";
        return new GUISkin { name = "menuSkin", customStyles = styles };
    }

    static void Splash()
    {
        var splash = new GameObject("splashTexture").AddComponent<splashTexture>();
        splash.splashTextureEng = Blank("splashTextureEng");
        splash.splashTextureCh = Blank("splashTextureCh");
        var spinner = new GameObject("textRotateTry").AddComponent<textRotateTry>();
        spinner.loadingTexture = Blank("loadingTexture");
        spinner.rotSpeed = 180;
    }

    /// <summary>Level_1 and NighMode: one street, told apart by EnvNumber.</summary>
    static void Level()
    {
        // The player has no script and starts at the origin; its transform is handed to the street
        // light below.
        var player = new GameObject("Player") { tag = "Player" };
        foreach (var marker in new[] { "ResetPoint2", "Point", "Point2", "AnglePoint", "AnglePoint2", "Trigger" })
        {
            new GameObject(marker);
        }
        foreach (var name in new[] { "Car_01", "Car_02" })
        {
            // Car_01 is placed at (-60, 0, 10) and Car_02 at (-60, 0, 20).
            var car = Car(name, new Vector3(-60, 0, name == "Car_01" ? 10 : 20));
            // Each mover gets an array holding only its own car.
            car.AddComponent<rightMove>().rightCars = new[] { car };
        }
        var centre = Car("Model_Cars_Centre", new Vector3(0, 0, 80));
        centre.AddComponent<isMove>().centerCars = new[] { centre };
        var van = Car("Model_Cars_NewsvanLeft3", new Vector3(40, 0, 30));
        van.AddComponent<rightMove>().rightCars = new[] { van };
        Car("Model_Misc_Tow_Truck", new Vector3(60, 0, 30));

        // The eight tires are separate objects at the origin, not parts of the truck object.
        var tires = new GameObject("truck").AddComponent<moveTires>();
        tires.tire1 = Part("tire1");
        tires.tire2 = Part("tire2");
        tires.tire3 = Part("tire3");
        tires.tire4 = Part("tire4");
        tires.tire5 = Part("tire5");
        tires.tire6 = Part("tire6");
        tires.tire7 = Part("tire7");
        tires.tire8 = Part("tire8");

        var worker = new GameObject("worker");
        worker.AddComponent<Animation>();
        var walker = worker.AddComponent<moveforward>();
        walker.walkAnim = new AnimationClip { name = "walk", length = 1 };
        walker.sweepAnim = new AnimationClip { name = "sweep", length = 2 };

        var pedestrian = new GameObject("pedestrian");
        // The pedestrian's clip record reads "idle" before any script runs.
        pedestrian.AddComponent<Animation>().Play("idle");
        pedestrian.AddComponent<playAnim>();

        var streetLight = new GameObject("streetLight");
        streetLight.transform.position = new Vector3(30, 0, 0);
        var lights = streetLight.AddComponent<lightEffect>();
        lights.light1 = new GameObject("flare1");
        lights.light1.AddComponent<LensFlare>().brightness = 1;
        lights.light2 = new GameObject("flare2");
        lights.light2.AddComponent<LensFlare>().brightness = 1;
        lights.player = player.transform;

        var mode = new GameObject("modeSelect").AddComponent<modeSelect>();
        mode.VRAutoControl = new GameObject("VRAutoControl");
        mode.JoySControl = new GameObject("JoySControl");
    }

    /// <summary>
    /// Builds a named car at a position, with wheelRotate and four wheel transforms named
    /// "&lt;name&gt; wheel 1" to "&lt;name&gt; wheel 4". wheelRotate is the car's first script, so
    /// each frame it runs before any mover the caller adds.
    /// </summary>
    static GameObject Car(string name, Vector3 position)
    {
        var car = new GameObject(name);
        car.transform.position = position;
        var wheels = car.AddComponent<wheelRotate>();
        wheels.wheel_1 = Part(name + " wheel 1");
        wheels.wheel_2 = Part(name + " wheel 2");
        wheels.wheel_3 = Part(name + " wheel 3");
        wheels.wheel_4 = Part(name + " wheel 4");
        return car;
    }

    static Transform Part(string name) => new GameObject(name).transform;

    /// <summary>
    /// Only the name is set, and it is what DrawTexture records in the draw calls.
    /// </summary>
    static Texture2D Blank(string name) => new Texture2D { name = name };
}

/*
 * Exercises the Level_1 scene: lane traffic, markers that reset a car's position and heading,
 * nudges on player contact, the static pause and end flags halting movement and animation, wheel
 * and tyre spin, a worker's sweep-walk cycle, street-light flares and the saved control choice.
 * Most behaviour depends on "EnvNumber", which OpenLevel saves before opening. Open also runs the
 * first update, while Engine.Load only loads the scene.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    const string Van = "Model_Cars_NewsvanLeft3";
    const string Centre = "Model_Cars_Centre";

    static void OpenLevel(int env)
    {
        PlayerPrefs.SetInt("EnvNumber", env);
        Open("Level_1");
    }

    [Theory]
    [InlineData(10, 0.2f)]
    [InlineData(11, 0.25f)]
    public void CarsDriveTheirLanesFasterFromEnvironment11(int env, float step)
    {
        OpenLevel(env);
        Frames(9);
        // Open's frame plus nine more make ten steps. For environment 11, Car_01 goes from -60 to
        // -60 + 10 × 0.25 = -57.5 on x, while the van and the centre car move down z.
        Assert.Equal(-60 + 10 * step, Position("Car_01").x, 3);
        Assert.Equal(-60 + 10 * step, Position("Car_02").x, 3);
        Assert.Equal(30 - 10 * step, Position(Van).z, 3);
        Assert.Equal(80 - 10 * step, Position(Centre).z, 3);
    }

    [Theory]
    [InlineData("ResetPoint2", 10, 0, 270, false)]
    [InlineData("ResetPoint2", 5, 45, 45, false)]
    [InlineData("Point", 8, 270, 180, true)]
    [InlineData("Point", 7, 45, 45, false)]
    [InlineData("Point2", 11, 90, 0, true)]
    [InlineData("Point2", 3, 270, 180, true)]
    [InlineData("AnglePoint", 12, 270, 180, true)]
    [InlineData("AnglePoint2", 5, 45, 45, true)]
    [InlineData("Trigger", 1, 45, 45, true)]
    public void MarkersResetPositionAndHeadingByEnvNumber(string marker, int env, float carHeading, float vanHeading, bool resets)
    {
        OpenLevel(env);
        foreach (var car in new[] { "Car_01", Van })
        {
            // Each car starts at heading 45, so an expected 45 in a row means the marker left that
            // heading alone.
            Find(car).transform.localEulerAngles = new Vector3(0, 45, 0);
            Collide(car, marker);
        }
        Assert.Equal(carHeading, Angles("Car_01").y, 3);
        Assert.Equal(vanHeading, Angles(Van).y, 3);
        // Resets is true only when Car_01 is put back at (-60, 0, 10). For example, "Trigger" at
        // environment 1 resets the position but leaves both headings at 45.
        Assert.Equal(resets, Position("Car_01").Equals(new Vector3(-60, 0, 10)));
    }

    [Theory]
    [InlineData(7, 5)]
    [InlineData(8, -5)]
    public void TouchingThePlayerNudgesTheCarOnTheNextUpdateEvenWhilePaused(int env, float shift)
    {
        OpenLevel(env);
        SimpleGUI.IsPause = true;
        var start = Position("Car_01");
        // The nudge shows only after the next frame: z moves by 5 at environment 7 or by -5 at
        // environment 8, and IsPause does not block it.
        Collide("Car_01", "Player");
        Engine.Frame();
        Assert.Equal(start + new Vector3(0, 0, shift), Position("Car_01"));
    }

    [Theory]
    [InlineData(9, 5)]
    [InlineData(10, -5)]
    public void CentreCarShiftsOnEveryContactAfterTheTriggerReset(int env, float shift)
    {
        OpenLevel(env);
        Collide(Centre, "Trigger");
        // No frame runs between these collisions, so each contact moves the centre car at once. At
        // environment 9, z goes 80, 85, 90.
        Assert.Equal(new Vector3(0, 0, 80 + shift), Position(Centre));
        Collide(Centre, "Player");
        Assert.Equal(new Vector3(0, 0, 80 + 2 * shift), Position(Centre));
    }

    [Theory]
    [InlineData("IsPause", true, true, true, true)]
    [InlineData("isGameOver", true, true, true, true)]
    [InlineData("isLevelclear", true, true, true, true)]
    [InlineData("isRevive", true, true, false, false)]
    [InlineData("isStop", false, true, true, false)]
    [InlineData("isSaved", false, true, false, false)]
    [InlineData("isQuit", false, true, true, false)]
    public void FlagsHaltTheScriptsThatReadThem(string flag, bool cars, bool wheels, bool tires, bool animations)
    {
        Open("Level_1");
        (typeof(SimpleGUI).GetField(flag) ?? typeof(MainMenuScript).GetField(flag)).SetValue(null, true);
        var car = Position("Car_01");
        var centre = Position(Centre);
        var wheel = Angles("Car_01 wheel 1");
        var tire = Angles("tire1");
        Engine.Frame();
        // A true column means that object stayed still for the frame. For example, isRevive stops
        // the cars and wheels but lets the tyres turn and the animations run, which count as
        // halted only when their Animation component is disabled.
        Assert.Equal(cars, car.Equals(Position("Car_01")));
        Assert.Equal(cars, centre.Equals(Position(Centre)));
        Assert.Equal(wheels, wheel.Equals(Angles("Car_01 wheel 1")));
        Assert.Equal(tires, tire.Equals(Angles("tire1")));
        Assert.Equal(!animations, Find("worker").GetComponent<Animation>().enabled);
        Assert.Equal(!animations, Find("pedestrian").GetComponent<Animation>().enabled);
    }

    [Fact]
    public void WheelsTurnByCarName()
    {
        Open("Level_1");
        // Car_01 and Car_02 turn about z, while the other vehicles turn about x, each by a step
        // that depends on its name.
        Assert.Equal("(0, 0, 354)", Angles("Car_01 wheel 4").ToString());
        Assert.Equal("(0, 0, 342)", Angles("Car_02 wheel 4").ToString());
        Assert.Equal("(350, 0, 0)", Angles(Van + " wheel 4").ToString());
        Assert.Equal("(346, 0, 0)", Angles(Centre + " wheel 4").ToString());
        Assert.Equal("(357, 0, 0)", Angles("Model_Misc_Tow_Truck wheel 4").ToString());
    }

    [Fact]
    public void TruckTiresTurnTenDegreesAFrame()
    {
        Open("Level_1");
        Engine.Frame();
        for (int i = 1; i <= 8; i++)
        {
            // Open's frame and this one give two turns of -10 degrees, stored as 340.
            Assert.Equal("(340, 0, 0)", Angles("tire" + i).ToString());
        }
    }

    [Fact]
    public void WorkerSweepsThenWalksThreeSecondsThenSweepsAgain()
    {
        Open("Level_1");
        var worker = Find("worker").GetComponent<Animation>();
        Assert.Equal("sweep", worker.playing);

        Frames(120);
        Assert.Equal("walk", worker.playing);
        // The worker switches to walking at 120 frames but has not moved yet.
        Assert.Equal(0, Position("worker").z);

        Frames(180);
        Assert.Equal("sweep", worker.playing);
        // After 180 more frames the worker is sweeping again at z 16.2 and stays there on later
        // frames.
        Assert.Equal(16.2f, Position("worker").z, 3);
        Frames(10);
        Assert.Equal(16.2f, Position("worker").z, 3);
    }

    [Fact]
    public void WorkerStandsStillWhileAFlagIsSet()
    {
        Open("Level_1");
        SimpleGUI.IsPause = true;
        Frames(130);
        Assert.Equal("walk", Find("worker").GetComponent<Animation>().playing);
        // The pause flag still lets the walk clip start but stops the movement.
        Assert.Equal(0, Position("worker").z);
    }

    [Fact]
    public void AnimationRunsAgainOnceTheFlagClears()
    {
        Open("Level_1");
        SimpleGUI.isLevelclear = true;
        Engine.Frame();
        SimpleGUI.isLevelclear = false;
        Engine.Frame();
        Assert.True(Find("pedestrian").GetComponent<Animation>().enabled);
    }

    [Fact]
    public void FlaresShowOnlyWhileThePlayerIsNearButNotOnTheLight()
    {
        Engine.Load("Level_1");
        // Loading without a frame lets the player be placed far away before the flare script first
        // checks distance.
        Find("Player").transform.position = new Vector3(200, 0, 0);
        Engine.Frame();
        Assert.False(Active("flare1"));
        Assert.Equal(0, Find("flare1").GetComponent<LensFlare>().brightness);

        Find("Player").transform.position = new Vector3(0, 0, 0);
        Engine.Frame();
        Assert.True(Active("flare1") && Active("flare2"));
        // At the origin both flares show and flare2 reaches brightness 0.6. Standing on
        // streetLight's own position hides it again.
        Assert.Equal(0.6f, Find("flare2").GetComponent<LensFlare>().brightness);

        Find("Player").transform.position = Position("streetLight");
        Engine.Frame();
        Assert.False(Active("flare2"));
    }

    [Theory]
    [InlineData(1, true, false)]
    [InlineData(2, false, true)]
    [InlineData(0, true, true)]
    public void SavedControlPicksTheControlObject(int control, bool vr, bool joystick)
    {
        PlayerPrefs.SetInt("control", control);
        Open("Level_1");
        Assert.Equal(vr, Active("VRAutoControl"));
        Assert.Equal(joystick, Active("JoySControl"));
    }

    [Fact]
    public void SpinnerTurnsBySpeedAndDrawsCentredWithinOneTurn()
    {
        Open("splash");
        Frames(120);
        var spinner = Engine.Drawn.Single(call => call.Name == "loadingTexture");
        // The 150-pixel spinner is centred on the 1000 by 800 screen: 425 + 75 = 500 and 325 + 75
        // = 400.
        Assert.Equal("(425, 325, 150, 150)", spinner.Rect.ToString());
        Assert.Equal(3, spinner.Angle, 2);
    }
}

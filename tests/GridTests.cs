/*
 * Drives the main menu's level-select grid through the shared GameTest engine. Clicks, touches and
 * key presses go in, and the tests read back the saved PlayerPrefs, the loaded scene name and the
 * names and rects of what was drawn. Cells unlock from string clear keys that are saved before the
 * menu opens. The chosen level number is stored as "EnvNumber" before its scene loads.
 */
using UnityEngine;
using Xunit;

public class GridTests : GameTest
{
    /// <summary>The menu as the splash leaves it: level grid open.</summary>
    static void OpenGrid()
    {
        // Setting the static flag before the scene opens makes the menu start on the grid instead
        // of the main panel.
        MainMenuScript.isLevelSelect = true;
        Open("MainMenu");
    }

    [Fact]
    public void SplashLoadsTheMenuOnTheLevelGridAfterFiveSeconds()
    {
        Open("splash");
        // The splash holds for 299 frames and switches scene on the 300th. The grid background is
        // drawn one frame after that.
        Frames(299);
        Assert.Equal("splash", Engine.Scene);

        Engine.Frame();
        Assert.Equal("MainMenu", Engine.Scene);
        Engine.Frame();
        Assert.True(Drew("levelBg"));
    }

    [Fact]
    public void LevelOneIsOpenAndAPressStoresItAndLoadsLevel1()
    {
        OpenGrid();
        Assert.True(Drew("back"));
        // With no clear keys saved, only level one's cell is open, so the other 19 cells draw the
        // locked image.
        Assert.Equal(19, Engine.Drawn.Count(call => call.Name == "locked"));

        Engine.Click(new Vector2(150, 150));
        Frames(4);
        Assert.Equal(1, PlayerPrefs.GetInt("EnvNumber"));
        Assert.Equal("Level_1", Engine.Scene);
    }

    [Fact]
    public void AClearKeyOpensTheNextLevelAndLevels16To20LoadNighMode()
    {
        PlayerPrefs.SetString("LevelOClear", "True");
        OpenGrid();
        // One clear key unlocks one more cell, so the locked count drops from 19 to 18.
        Assert.Equal(18, Engine.Drawn.Count(call => call.Name == "locked"));

        Engine.Click(new Vector2(150, 630));
        Frames(4);
        Assert.Equal(16, PlayerPrefs.GetInt("EnvNumber"));
        Assert.Equal("NighMode", Engine.Scene);
    }

    [Fact]
    public void OncePressedNoOtherCellStartsALoad()
    {
        PlayerPrefs.SetString("LevelMClear", "True");
        PlayerPrefs.SetString("LevelOClear", "True");
        OpenGrid();
        Engine.Click(new Vector2(150, 630));
        Engine.Frame();
        // This second press lands while the first load is running, and it must not change the
        // stored number or the target scene.
        Engine.Click(new Vector2(675, 470));
        Frames(3);
        Assert.Equal(16, PlayerPrefs.GetInt("EnvNumber"));
        Assert.Equal("NighMode", Engine.Scene);
    }

    [Fact]
    public void ALockedCellDoesNothing()
    {
        OpenGrid();
        Engine.Click(new Vector2(325, 150));
        Frames(4);
        // Zero is what GetInt returns for a key that was never set, so nothing was stored.
        Assert.Equal(0, PlayerPrefs.GetInt("EnvNumber"));
        Assert.False(Drew("fullProgressBar"));
        Assert.Equal("MainMenu", Engine.Scene);
    }

    [Fact]
    public void BackButtonAndEscapeReturnToTheMenu()
    {
        OpenGrid();
        Engine.Click(new Vector2(75, 775));
        Engine.Frame();
        Assert.False(MainMenuScript.isLevelSelect);
        Assert.False(Drew("levelBg"));

        MainMenuScript.isLevelSelect = true;
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.False(MainMenuScript.isLevelSelect);
        Assert.False(MainMenuScript.isQuit);
    }

    [Fact]
    public void AHeldTouchEnlargesTheCellAndAnEndedTouchRestoresIt()
    {
        OpenGrid();
        Engine.AddTouch(new Touch { position = new Vector2(150, 650), phase = TouchPhase.Stationary });
        Engine.Frame();
        // Holding the touch scales the cell: width goes from 100 to 120 and height from 76.83 to
        // 92.2, both by a fifth, and x moves left by 10. A touch at (150, 650) hits the same cell
        // as a click at (150, 150).
        Assert.Equal("(90, 112, 120, 92.2)", Drawn("level 1").ToString());

        Engine.AddTouch(new Touch { position = new Vector2(150, 650), phase = TouchPhase.Ended });
        Engine.Frame();
        Assert.Equal("(100, 120, 100, 76.83)", Drawn("level 1").ToString());
    }

    [Fact]
    public void LoadingBarFollowsTheLoadUntilTheLevelOpens()
    {
        OpenGrid();
        Engine.Click(new Vector2(150, 150));
        Frames(2);
        Assert.Equal(2, Engine.Drawn.Count(call => call.Name == "emptyProgressBar"));
        Assert.All(Engine.Drawn.Where(call => call.Name == "fullProgressBar"), call => Assert.Equal(250, call.Rect.width, 3));
        Assert.Equal(247.5f, Drawn("carImg").x, 3);
        Assert.False(Drew("back"));

        Frames(2);
        Assert.Equal("Level_1", Engine.Scene);
    }
}

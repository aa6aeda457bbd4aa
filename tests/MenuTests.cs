/*
 * Exercises the main menu: start-up resetting the static game flags and time scale, the saved
 * sound and music switches, the ad calls, language-dependent textures, the swinging camera, the
 * share and page buttons, and the quit prompt. Plug-in and platform calls are checked as lines in
 * the Printed log, and button sounds are counted from its "btnclick once" lines. Button handlers
 * are called directly on the MainMenuScript found on "Main Camera".
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    static MainMenuScript Menu => Find("Main Camera").GetComponent<MainMenuScript>();

    int Clicks => Regex.Matches(Printed, "btnclick once").Count;

    [Fact]
    public void StartClearsTheFlagsShowsTheBannerAndStartsTheMusicOnce()
    {
        // Every flag is set and time is frozen first, so the asserts show that start-up resets
        // them.
        SimpleGUI.IsPause = SimpleGUI.isGameOver = SimpleGUI.isLevelclear = SimpleGUI.isRevive = true;
        Time.timeScale = 0;
        Open("MainMenu");
        Frames(3);

        Assert.False(SimpleGUI.IsPause || SimpleGUI.isGameOver || SimpleGUI.isLevelclear || SimpleGUI.isRevive);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("ads: banner shown", Printed);
        // The music must start exactly once across three frames, not once per frame.
        Assert.Single(Regex.Matches(Printed, "game_audio plays"));
        Assert.True(Find("game_audio").audio.isPlaying);
        Assert.True(Active("titleEng"));
        Assert.False(Active("TitleCh"));
    }

    [Theory]
    [InlineData(null, "True")]
    [InlineData("False", "False")]
    [InlineData("damaged", "True")]
    public void StartSavesTheSwitchesAsTrueUnlessExactlyFalse(string saved, string expected)
    {
        // A null value means no key is saved. "False" is kept, while "damaged" is rewritten as
        // "True".
        if (saved != null)
        {
            PlayerPrefs.SetString("SoundOn", saved);
            PlayerPrefs.SetString("MusicOn", saved);
        }
        Open("MainMenu");

        Assert.Equal(expected, PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(expected, PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(expected == "True", Find("game_audio").audio.isPlaying);
        Assert.Equal(expected == "True", Active("soundOn"));
    }

    [Fact]
    public void PaidNoAdsKeyStopsTheBannerAndTheInterstitial()
    {
        PlayerPrefs.SetString("adsBlock", "bought");
        Open("MainMenu");
        // Calling playfunc directly checks that the interstitial is suppressed too, not only the
        // banner.
        Menu.playfunc();

        Assert.DoesNotContain("ads: banner shown", Printed);
        Assert.DoesNotContain("ads: interstitial shown", Printed);
        Assert.Contains("ads: banner hidden", Printed);
    }

    [Theory]
    [InlineData("zh_CN.UTF-8", true)]
    [InlineData("en_US.UTF-8", false)]
    public void LanguagePicksTheTitleSplashPromptAndBackButton(string lang, bool chinese)
    {
        // A zh_CN value in LANG selects the Chinese title, quit prompt, back button and splash
        // images.
        Environment.SetEnvironmentVariable("LANG", lang);
        Open("MainMenu");
        Assert.Equal(chinese, Active("TitleCh"));
        Assert.Equal(!chinese, Active("titleEng"));

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Drew(chinese ? "quitTexCh" : "quitTexEng"));

        // The quit flag is cleared and the grid flag set by hand, so the next frame draws the
        // grid's back button instead of the prompt.
        MainMenuScript.isQuit = false;
        MainMenuScript.isLevelSelect = true;
        Engine.Frame();
        Assert.True(Drew(chinese ? "back Chinese" : "back"));

        Open("splash");
        Assert.Equal(new Rect(0, 0, 1000, 800), Drawn(chinese ? "splashTextureCh" : "splashTextureEng"));
    }

    [Fact]
    public void CameraSwingsBetween50And125Degrees()
    {
        Open("MainMenu");
        var angles = new List<float> { Angles("Main Camera").y };
        for (int i = 0; i < 400; i++)
        {
            Engine.Frame();
            angles.Add(Angles("Main Camera").y);
        }

        // The first reading is already one step in: 90.45 then 90.9 gives 0.45 degrees a frame.
        // Over 400 frames the camera climbs to 125, overshooting by at most one step, swings down
        // to 50, and is climbing again at the end.
        Assert.Equal(90.45f, angles[0], 3);
        Assert.Equal(90.9f, angles[1], 3);
        Assert.InRange(angles.Max(), 125f, 125.45f);
        Assert.InRange(angles.Min(), 49.55f, 50f);
        Assert.True(angles[^1] > angles[^2]);
    }

    [Fact]
    public void ToggleSoundFlipsTheSwitchAndClicksOnlyWhileSoundWasOn()
    {
        Open("MainMenu");
        Menu.ToggleSound();
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Active("soundOff"));
        Assert.False(Active("soundOn"));
        // The click sounds on the first toggle, while sound is still on. The second toggle turns
        // sound back on without adding a click.
        Assert.Equal(1, Clicks);

        Menu.ToggleSound();
        Engine.Frame();
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Active("soundOn"));
        Assert.Equal(1, Clicks);
    }

    [Fact]
    public void MusicButtonsStopAndPlayAndUpdateFollowsTheSavedSwitch()
    {
        Open("MainMenu");
        Menu.musicOnFunc();
        Assert.False(Find("game_audio").audio.isPlaying);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.True(Active("MusicOff"));

        Menu.musicOffFunc();
        Engine.Frame();
        Assert.True(Find("game_audio").audio.isPlaying);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.True(Active("MusicOn"));

        // Update follows the saved switch every frame, so writing "False" directly stops the music
        // on the next frame.
        PlayerPrefs.SetString("MusicOn", "False");
        Engine.Frame();
        Assert.False(Find("game_audio").audio.isPlaying);
        Assert.False(Active("MusicOn"));
    }

    [Fact]
    public void PlayHidesThePanelShowsTheInterstitialAndLoadsTheSplash()
    {
        Open("MainMenu");
        Menu.playfunc();
        Assert.Equal(1, Clicks);
        Assert.False(Active("panel"));
        Assert.Contains("ads: interstitial shown", Printed);
        Assert.Contains("ads: banner hidden", Printed);

        Engine.Frame();
        // The splash loads one frame after the press, not inside playfunc.
        Assert.Equal("splash", Engine.Scene);
    }

    [Fact]
    public void ShareHandsTheTitleAndStoreAddressToThePlugIn()
    {
        Open("MainMenu");
        Menu.shareFunc();
        // The share line must carry a title word followed by the Google Play details address with
        // an app id.
        Assert.Matches(@"share: \w.* https://play\.google\.com/store/apps/details\?id=\S+", Printed);
    }

    [Fact]
    public void PageLinkOpensOnlyFromThePlainMainPanel()
    {
        Open("MainMenu");
        MainMenuScript.isLevelSelect = true;
        Menu.FBLike_Page();
        MainMenuScript.isLevelSelect = false;
        MainMenuScript.ModeScreen = true;
        Menu.FBLike_Page();
        // Neither the grid nor the mode screen may open the page; only the plain main panel does.
        Assert.DoesNotContain("open url", Printed);

        MainMenuScript.ModeScreen = false;
        Menu.FBLike_Page();
        Assert.Contains("open url: https://www.facebook.com/", Printed);
    }

    [Fact]
    public void EscapeOpensTheQuitPromptAndNoClosesIt()
    {
        Open("MainMenu");
        Engine.PressKey(KeyCode.Escape);
        // The pointer is placed before the frame, so the prompt is drawn with it at (300, 420).
        // Yes is then 140 wide and no is 120 wide.
        Event.current.mousePosition = new Vector2(300, 420);
        Engine.Frame();
        Assert.True(Find("game_audio").audio.mute);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Active("panel"));
        Assert.Equal(140, Drawn("yes").width, 3);
        Assert.Equal(120, Drawn("no").width, 3);

        // The point (600, 450) hits no, which clears the flag, unmutes the audio, restores time
        // scale 1 and brings the panel back.
        Engine.Click(new Vector2(600, 450));
        Engine.Frame();
        Assert.False(MainMenuScript.isQuit);
        Assert.False(Find("game_audio").audio.mute);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("panel"));
        Assert.False(Drew("quitTexEng"));
    }

    [Fact]
    public void YesQuitsAndEscapeAgainClosesThePrompt()
    {
        Open("MainMenu");
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        // The point (350, 450) hits yes, which quits. A further Escape still closes the prompt and
        // undoes the mute and the frozen time.
        Engine.Click(new Vector2(350, 450));
        Engine.Frame();
        Assert.Contains("application: quit", Printed);

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.False(MainMenuScript.isQuit);
        Assert.False(Find("game_audio").audio.mute);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AdsStartUpSetsTheIdsAndCachesTheVideoOnTheNextFrame()
    {
        // Loading without a frame shows what ad start-up does at once: the ids are set and the
        // interstitial is fetched, but the video is not cached until the first frame.
        Engine.Load("MainMenu");
        var manager = AdsManager.SharedObject();
        Assert.True(manager.showBannerAtTop);
        Assert.Equal("YOUR_ADMOB_BANNER_ID", manager.admobBannerID);
        Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", manager.HeyzapPublisherID);
        Assert.Contains("heyzap: started for YOUR_HEYZAP_PUBLISHER_ID", Printed);
        Assert.Contains("heyzap: interstitial fetched", Printed);
        Assert.Contains("ads: initialised", Printed);
        Assert.DoesNotContain("video ad cached", Printed);

        Engine.Frame();
        Assert.Contains("apptracker: video ad cached", Printed);
    }
}

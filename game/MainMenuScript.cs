/*
 * Runs the main menu scene. It restores the sound and music settings from PlayerPrefs, shows an
 * English or Chinese title based on the system language, and shows an ad banner unless an adsBlock
 * key is stored. Update treats Escape as back or as a toggle for the quit dialog, keeps the sound
 * and music icons in step with PlayerPrefs every frame, and enlarges level buttons under an active
 * touch. OnGUI draws the quit dialog, the level select grid with its unlock checks, and a loading
 * bar once an asynchronous scene load has begun. The static flags isMainMenu, isLevelSelect,
 * ModeScreen and isQuit record which screen is showing, and both the frame methods and the public
 * button handlers read and write them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs an AudioSource on the same GameObject, because click sounds play through its audio
/// property. LateUpdate swings this object's transform back and forth while the menu is open.
/// </summary>
public class MainMenuScript : MonoBehaviour
{
    /// <summary>
    /// Inspector textures. levelBg fills the screen behind the level grid, and quitTexEng or
    /// quitTexCh is drawn as the quit dialog, chosen by language.
    /// </summary>
    public  Texture2D levelBg, BgBar, quitTexEng, quitTexCh, Text;
    /// <summary>
    /// These flags are static, so they outlive this instance and any code that names the class can
    /// see them. Escape toggles isQuit and the dialog's No button clears it. isLevelSelect gates
    /// the level grid in OnGUI.
    /// </summary>
    public static bool isLevelSelect, ModeScreen, isQuit;
    public GUISkin skin;
    /// <summary>
    /// True while the main menu is the active screen. Start sets it, and both FBLike_Page and the
    /// Escape handler check it.
    /// </summary>
    public static bool isMainMenu;
    public AudioClip btnclickSound;
    /// <summary>
    /// Holds the background music AudioSource. Update starts it once and stops it whenever MusicOn
    /// is False, and the quit dialog mutes it while open.
    /// </summary>
    public GameObject game_audio;
    /// <summary>
    /// Loading bar art: emptyProgressBar is the track, fullProgressBar is the fill sized by load
    /// progress, and carImg is the marker that slides along with progress.
    /// </summary>
    public Texture2D fullProgressBar, emptyProgressBar, carImg;    

    public static bool showAd = true;
    public static bool startAd = true;
    public static bool isStartup = true;

    /// <summary>
    /// The first level button press sets this. Once it is non-null, OnGUI draws the loading bar
    /// from its progress on every GUI call.
    /// </summary>
    AsyncOperation async;
    /// <summary>
    /// Scene name picked by the last pressed level button: Level_1 for buttons one to fifteen and
    /// NighMode for sixteen to twenty.
    /// </summary>
    private string levelname;
    /// <summary>
    /// Set together with async when a level load begins. It hides the back button in level select,
    /// and it makes Update call LoadALevel every frame from then on.
    /// </summary>
    private bool loadingbar;

    /// <summary>
    /// Shared ads helper returned by AdsManager.SharedObject(). Start fetches it before any banner
    /// call, and playfunc uses it for the interstitial.
    /// </summary>
    AdsManager manager;

    /// <summary>
    /// Direction flags for the swing in LateUpdate. Start sets moveright, and LateUpdate always
    /// swaps the two together, so one of them is true at a time.
    /// </summary>
    bool moveLeft;
    bool moveright;
    /// <summary>
    /// Lets Update call Play on the music source only on the first frame MusicOn reads True.
    /// Without it, the track would restart every frame.
    /// </summary>
    bool playmusiconce;

    /// <summary>
    /// Scene objects toggled to show the menu panel, the current sound and music state, and the
    /// no-ads button.
    /// </summary>
    public GameObject panelObj;
    public GameObject soundOnObj;
    public GameObject soundOffObj;
    public GameObject MusicOnObj;
    public GameObject MusicOffObj;
    public GameObject NoAdObj;

    float progress;

    /// <summary>
    /// Local copies of the stored settings. Start loads them and ToggleSound flips SoundOn, while
    /// Update reads the PlayerPrefs strings directly rather than these fields.
    /// </summary>
    bool SoundOn;
    bool MusicOn;

    /// <summary>
    /// Cleared in Start. The level grid in OnGUI is drawn only while this is false.
    /// </summary>
    bool startClicked;

    /// <summary>
    /// Title objects. Start enables exactly one of them, based on Application.systemLanguage.
    /// </summary>
    public GameObject titleEng;
    public GameObject TitleCh;

    /// <summary>
    /// Resets menu state each time the scene loads. It clears the SimpleGUI flags, restores time,
    /// reads the stored settings, and builds every button rectangle from the current screen size,
    /// so rectangles follow the resolution at load time only.
    /// </summary>
    void Start()
    {
        isSetting = false;        
        // The screen stays on while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        clickonce = true;
        // Must be false for the level grid to appear in OnGUI.
        startClicked = false;

        manager = AdsManager.SharedObject();

        // Stored as the enum name, such as Chinese or ChineseSimplified, which later checks
        // compare as plain strings.
        language = Application.systemLanguage.ToString();
        playmusiconce = true;

        // Clears SimpleGUI's static revive, level clear, pause and game over flags before the menu
        // runs.
        SimpleGUI.isRevive = false;
        SimpleGUI.isLevelclear = false;
        SimpleGUI.IsPause = false;
        SimpleGUI.isGameOver = false;
        // The quit dialog sets timeScale to 0, and the value is global and survives scene loads,
        // so it is put back to 1 here.
        Time.timeScale = 1;

        moveright = true;
        moveLeft = false;
        loadingbar = false;
        isMainMenu = true;
        isQuit = false;
        // Each quit dialog button has a small and a big rectangle. The big one is 0.02 of screen
        // width wider and 0.01 further left, so it grows around its horizontal centre on hover.
        // Height keeps a 110:106 ratio: on a 1000 px wide screen the small one is 120 by about
        // 115.6 px.
        smallyesRect = new Rect(Screen.width * 0.29f, Screen.height * 0.51f, Screen.width * 0.12f, Screen.width * 0.12f * 106.0f / 110.0f);
        bigyesRect = new Rect(Screen.width * 0.28f, Screen.height * 0.5f, Screen.width * 0.14f, Screen.width * 0.14f * 106.0f / 110.0f);
        smallnoRect = new Rect(Screen.width * 0.55f, Screen.height * 0.51f, Screen.width * 0.12f, Screen.width * 0.12f * 106.0f / 110.0f);
        bignoRect = new Rect(Screen.width * 0.54f, Screen.height * 0.5f, Screen.width * 0.14f, Screen.width * 0.14f * 106.0f / 110.0f);

        // Level grid: four rows at 0.15, 0.35, 0.55 and 0.75 of height, and five columns at 0.1,
        // 0.275, 0.45, 0.625 and 0.8 of width. Each button is 0.10 of width wide with a 164:126
        // ratio, so on a 1000 px wide screen it is 100 by about 76.8 px.
        L1Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L2Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
        L3Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L4Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L5Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

        L6Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L7Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
        L8Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L9Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L10Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

        L11Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L12Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
        L13Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L14Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L15Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

        // The fourth row is not resized by touches in Update, so these rectangles keep their Start
        // values for the life of the scene.
        L16Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

        L17Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.75f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
        L18Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L19Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
        L20Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

        // On a fresh install SoundOn is empty and is seeded as True. The following check then
        // confirms and saves it.
        if (PlayerPrefs.GetString("SoundOn") == string.Empty)
        {
            PlayerPrefs.SetString("SoundOn", "True");
            SoundOn = true;
        }
        // Only the exact string False turns sound off. Any other stored value is rewritten as True
        // and saved.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
            SoundOn = false;
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
            SoundOn = true;
        }
        // Music follows the same rule as sound. Only MusicOnObj is set here; Update sets both
        // music icons and both sound icons on the first frame.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            MusicOn = false;
            MusicOnObj.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            MusicOn = true;
            MusicOnObj.SetActive(true);
        }
        PlayerPrefs.Save();

        // Both the generic and the simplified Chinese system languages get the Chinese title.
        // Every other language falls back to English.
        if (language.Equals("Chinese") || language.Equals("ChineseSimplified"))
        {

            TitleCh.SetActive(true);
            titleEng.SetActive(false);
        }
        else
        {
            titleEng.SetActive(true);
            TitleCh.SetActive(false);
        }
        // The banner shows only when no adsBlock value is stored. Any non-empty value suppresses
        // it here, and also suppresses the interstitial in playfunc.
        if (PlayerPrefs.GetString("adsBlock") == string.Empty)
        {
            manager.ShowBanner();
        }
    }
    public bool isSetting;

    /// <summary>
    /// Swings the object about its local Y axis by a fixed 0.45 degrees per frame between about 50
    /// and 125 degrees. The rotation is not scaled by deltaTime or timeScale, so it keeps moving
    /// while the quit dialog has time paused. A full 75 degree sweep takes about 167 frames.
    /// </summary>
    void LateUpdate()
    {
        if (moveright)
        {
            // localEulerAngles.y reads back in the 0 to 360 range, and the two checks pull any
            // start angle into the band. For example, at 200 the right check fails at once and the
            // left swing runs down to just under 50.
            if (transform.localEulerAngles.y <= 125)
            {
                transform.Rotate(0, 0.45f, 0);
            }
            else
            {
                moveright = false;
                moveLeft = true;
            }
        }
        if (moveLeft)
        {
            if (transform.localEulerAngles.y >= 50)
            {
                transform.Rotate(0, -0.45f, 0);
            }
            else
            {
                moveright = true;
                moveLeft = false;
            }
        }
    }

    /// <summary>
    /// Play button handler. It plays the click when sound is on, hides the menu panel and requests
    /// the splash scene. It then asks for an interstitial only when adsBlock is empty, and hides
    /// the banner in either case.
    /// </summary>
    public void playfunc()
    {


        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            // audio is this GameObject's AudioSource. PlayOneShot lets overlapping clicks sound
            // together without cutting each other off.
            audio.PlayOneShot(btnclickSound);

        }
        panelObj.SetActive(false);
        // Application.LoadLevel switches scenes after this call returns, so the ad calls below
        // still run on this menu.
        Application.LoadLevel("splash");
        if (PlayerPrefs.GetString("adsBlock") == string.Empty)
        {
            manager.ShowAdmobInterstitial();
        }
        manager.HideBanner();
    }
    /// <summary>
    /// Passes the game title and a store page link to SocialNetworks.ShareURL.
    /// </summary>
    public void shareFunc()
    {
        SocialNetworks.ShareURL("Real Road Crossing","https://play.google.com/store/apps/details?id=com.real.road.crossing.simulation");
    }
    /// <summary>
    /// Opens the web page only while the main menu is showing and neither the mode screen nor level
    /// select is active.
    /// </summary>
    public void FBLike_Page()
    {
        if (isMainMenu && !ModeScreen && !isLevelSelect)
        {
            Application.OpenURL("https://www.facebook.com/example-studio-page/");
        }
    }

    /// <summary>
    /// The click is judged on the stored setting before the flip, so turning sound off still clicks
    /// and turning it on is silent. The new state is written back as the strings True or False,
    /// which Start and Update test.
    /// </summary>
    public void ToggleSound()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            audio.PlayOneShot(btnclickSound);
        }
        SoundOn = !SoundOn;
        soundOnObj.SetActive(SoundOn);
        soundOffObj.SetActive(!SoundOn);

        if (!SoundOn)
        {
            PlayerPrefs.SetString("SoundOn", "False");
        }
        else if (SoundOn)
        {
            PlayerPrefs.SetString("SoundOn", "True");
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Bound to the music-on icon: pressing it turns music off. The stop and save happen only if
    /// the stored value is True, but the icons switch regardless.
    /// </summary>
    public void musicOnFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            game_audio.audio.Stop();
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }

        MusicOnObj.SetActive(false);
        MusicOffObj.SetActive(true);
    }

    /// <summary>
    /// Mirror of musicOnFunc. Pressing the off icon starts the track and stores True, but only when
    /// the stored value was False.
    /// </summary>
    public void musicOffFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {

            game_audio.audio.Play();
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }


        MusicOnObj.SetActive(true);
        MusicOffObj.SetActive(false);
    }

    /// <summary>
    /// Each frame, in this order: handles Escape, syncs the icons and music with PlayerPrefs, calls
    /// LoadALevel while loading, then resizes the level buttons under active touches.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // From level select, Escape returns to the main menu instead of opening the quit
            // dialog.
            if (isLevelSelect)
            {
                isLevelSelect = false;
                isQuit = false;
                isMainMenu = true;
                Time.timeScale = 1;
            }
            else
            {
                if (isMainMenu)
                {
                    // Escape on the main menu opens or closes the quit dialog. OnGUI finishes the
                    // opening by pausing time and muting music, and closing is undone just below.
                    isQuit = !isQuit;
                    if (isQuit == false)
                    {
                        Time.timeScale = 1;
                        // Unmutes the music that OnGUI muted while the dialog was open.
                        game_audio.GetComponent<AudioSource>().mute = false;
                    }
                }
            }
                
        }

        // The icons are driven from the stored string every frame, so any change to SoundOn in
        // PlayerPrefs shows on the next frame.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            soundOnObj.SetActive(true);
            soundOffObj.SetActive(false);

        }
        else
        {
            soundOnObj.SetActive(false);
            soundOffObj.SetActive(true);
        }
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            MusicOnObj.SetActive(true);
            MusicOffObj.SetActive(false);
            // Play runs once per menu load and playmusiconce stays false afterwards. Music stopped
            // by the branch below restarts only through musicOffFunc.
            if (playmusiconce)
            {
                // AudioListener.volume is global to all audio in the scene. It is set back to full
                // before the track starts.
                AudioListener.volume = 1;
                game_audio.audio.Play();
                playmusiconce = false;
            }

        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            MusicOnObj.SetActive(false);
            MusicOffObj.SetActive(true);
            // Stop is called every frame while music is off, which keeps the track stopped even if
            // it is started elsewhere.
            game_audio.audio.Stop();
        }


        if (loadingbar)
        {
            // Called every frame after a level button has set loadingbar, with the scene name that
            // button chose.
            LoadALevel(levelname);
        }
        // Walks every active touch. Unity touch y counts from the bottom, so it is flipped to
        // match GUI rectangles, which count from the top. A button in the first three rows under
        // the touch grows from 0.10 to 0.12 of width and moves 0.01 up and left; the others return
        // to their Start size.
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            // With two touches in one frame, the later touch's pass resets any button the earlier
            // one enlarged, unless the later touch also covers it.
            if ((touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended))
            {
                // Example on a 1000 by 800 screen: a touch at y 660 becomes 140, which lies inside
                // the top row spanning 120 to about 197 px.
                Vector2 touchPos = new Vector2(touch.position.x, Screen.height - touch.position.y);
                // Each test uses the rectangle as it is now. A button enlarged on an earlier frame
                // stays enlarged while the finger is anywhere within its larger area.
                if (L1Rect.Contains(touchPos))
                {
                    L1Rect = new Rect(Screen.width * 0.09f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L1Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L2Rect.Contains(touchPos))
                {
                    L2Rect = new Rect(Screen.width * 0.265f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L2Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L3Rect.Contains(touchPos))
                {
                    L3Rect = new Rect(Screen.width * 0.44f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L3Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L4Rect.Contains(touchPos))
                {
                    L4Rect = new Rect(Screen.width * 0.615f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L4Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L5Rect.Contains(touchPos))
                {
                    L5Rect = new Rect(Screen.width * 0.79f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L5Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L6Rect.Contains(touchPos))
                {
                    L6Rect = new Rect(Screen.width * 0.09f, Screen.height * 0.34f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L6Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L7Rect.Contains(touchPos))
                {
                    L7Rect = new Rect(Screen.width * 0.265f, Screen.height * 0.34f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L7Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L8Rect.Contains(touchPos))
                {
                    L8Rect = new Rect(Screen.width * 0.44f, Screen.height * 0.34f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L8Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L9Rect.Contains(touchPos))
                {
                    L9Rect = new Rect(Screen.width * 0.615f, Screen.height * 0.34f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L9Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L10Rect.Contains(touchPos))
                {
                    L10Rect = new Rect(Screen.width * 0.79f, Screen.height * 0.34f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L10Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L11Rect.Contains(touchPos))
                {
                    L11Rect = new Rect(Screen.width * 0.09f, Screen.height * 0.54f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L11Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L12Rect.Contains(touchPos))
                {
                    L12Rect = new Rect(Screen.width * 0.265f, Screen.height * 0.54f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L12Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L13Rect.Contains(touchPos))
                {
                    L13Rect = new Rect(Screen.width * 0.44f, Screen.height * 0.54f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L13Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L14Rect.Contains(touchPos))
                {
                    L14Rect = new Rect(Screen.width * 0.615f, Screen.height * 0.54f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L14Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
                if (L15Rect.Contains(touchPos))
                {
                    L15Rect = new Rect(Screen.width * 0.79f, Screen.height * 0.54f, Screen.width * 0.12f, Screen.width * 0.12F * 126.0f / 164.0f);
                }
                else
                {
                    L15Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                }
            }
            else
            {
                // A touch that ended or was cancelled this frame restores all fifteen touch-sized
                // rectangles to their Start positions.
                L1Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L2Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                L3Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L4Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L5Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

                L6Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L7Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                L8Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L9Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L10Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);

                L11Rect = new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L12Rect = new Rect(Screen.width * 0.275f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.width * 0.10F * 126.0f / 164.0f);
                L13Rect = new Rect(Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L14Rect = new Rect(Screen.width * 0.625f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
                L15Rect = new Rect(Screen.width * 0.8f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f);
            }
        }
    }

    private string language;
    /// <summary>
    /// Set true in Start. The first level button press clears it, so only one load is started per
    /// menu visit.
    /// </summary>
    private bool clickonce;	
    public GameObject likeBtn, helpBtn;

    /// <summary>
    /// Rectangles actually passed to the quit dialog buttons. OnGUI picks the small or big version
    /// on every call.
    /// </summary>
    Rect yesRect, NoRect;
    Rect smallyesRect, bigyesRect;
    Rect smallnoRect, bignoRect;
    /// <summary>
    /// Level button rectangles in row order, five per row. Start sets them and Update resizes the
    /// first fifteen.
    /// </summary>
    Rect L1Rect, L2Rect, L3Rect, L4Rect, L5Rect, L6Rect, L7Rect, L8Rect, L9Rect, L10Rect, L11Rect, L12Rect, L13Rect, L14Rect, L15Rect, L16Rect,
    L17Rect, L18Rect, L19Rect, L20Rect;

    /// <summary>
    /// Called once per GUI event, so layout and button checks repeat several times per frame. The
    /// loading bar is drawn last, after the screen blocks, and so lies on top of them.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = skin;
        // Hover enlarges Yes and No using the mouse position. The test is always against the small
        // rectangle, so a pointer only in the enlarged margin shows the small button.
        yesRect = smallyesRect;
        if (smallyesRect.Contains(Event.current.mousePosition))
        {
            yesRect = bigyesRect;
        }
        NoRect = smallnoRect;
        if (smallnoRect.Contains(Event.current.mousePosition))
        {
            NoRect = bignoRect;
        }
        if (isMainMenu && !ModeScreen && !isLevelSelect && !isQuit)
        {
            // Shown again on every GUI call of the plain main menu, which undoes the hides made by
            // the quit dialog and the level grid.
            panelObj.SetActive(true);
            NoAdObj.SetActive(true);
        }
        else if(isQuit)
        {
            // While the dialog is open the music is muted and timeScale is 0. The No button or a
            // second Escape restores both.
            game_audio.GetComponent<AudioSource>().mute = true;
            panelObj.SetActive(false);
            Time.timeScale = 0;
            if (language.Equals("Chinese") || language.Equals("ChineseSimplified"))
            {
                // Dialog width is 0.7 of screen width and height is 0.9 of width times 320/830,
                // centred on screen. On a 1000 by 800 screen that is 700 by about 347 px, placed
                // at (150, about 227).
                GUI.DrawTexture(new Rect((Screen.width - Screen.width * 0.7f) / 2, (Screen.height - Screen.width * 0.9f * 320.0f / 830.0f) / 2, Screen.width * 0.7f, Screen.width * 0.9f * 320.0f / 830.0f), quitTexCh, ScaleMode.StretchToFill);
            }
            else
            {
                GUI.DrawTexture(new Rect((Screen.width - Screen.width * 0.7f) / 2, (Screen.height - Screen.width * 0.9f * 320.0f / 830.0f) / 2, Screen.width * 0.7f, Screen.width * 0.9f * 320.0f / 830.0f), quitTexEng, ScaleMode.StretchToFill);
            }
            // Buttons take skin.customStyles by index, so the GUISkin's custom style order must
            // match these numbers: 43 and 44 here for Yes and No.
            if (GUI.Button(yesRect, string.Empty, skin.customStyles[43]))
            {
                // Application.Quit has no effect in the Editor; in a built player it closes the
                // app.
                Application.Quit();
            }
            if(GUI.Button(NoRect,string.Empty,skin.customStyles[44]))
            {
                // No undoes everything the dialog set: the panel is shown, time resumes and the
                // music is unmuted.
                panelObj.SetActive(true);
                isQuit = false;
                isMainMenu = true;
                Time.timeScale = 1;
                game_audio.GetComponent<AudioSource>().mute = false;
            }
        }

        // The level grid draws over a full-screen background and hides the menu panel and no-ads
        // button while it is shown.
        if (isLevelSelect && !ModeScreen && !startClicked)
        {

            panelObj.SetActive(false);
            NoAdObj.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), levelBg, ScaleMode.StretchToFill);
            // The back button is left out once a load has started, so level select cannot be left
            // mid-load.
            if (!loadingbar)
            {
                if (language.Equals("Chinese") || language.Equals("ChineseSimplified"))
                {
                    // Back button at the lower left: 0.1 of width wide with a 214:64 ratio. It is
                    // raised by 0.025 of height for the Chinese style 33 and by 0.01 for the
                    // English style 32.
                    if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height - Screen.width * 0.1f * 64.0f / 214.0f - Screen.height * 0.025f, Screen.width * 0.1f, Screen.width * 0.1f * 64.0f / 214.0f), string.Empty, GUI.skin.customStyles[33]))
                    {
                        // Clearing isLevelSelect makes the next GUI call draw the plain main menu
                        // block, which shows the panel again.
                        isLevelSelect = false;
                        isMainMenu = true;
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                          
                        }
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height - Screen.width * 0.1f * 64.0f / 214.0f - Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.1f * 64.0f / 214.0f), string.Empty, GUI.skin.customStyles[32]))
                    {
                        isLevelSelect = false;
                        isMainMenu = true;
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                    }
                }
            }
            // Button one has no unlock check. clickonce lets only the first press start a load,
            // and EnvNumber stores the pressed button's number, 1 to 20, in PlayerPrefs before the
            // load begins.
            if (GUI.Button(L1Rect, string.Empty, skin.customStyles[14]))
            {
                if (clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 1);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "Level_1";
                    // Buttons one to fifteen all load the Level_1 scene and differ only in the
                    // EnvNumber they store.
                    async = Application.LoadLevelAsync(levelname);
                    // loadingbar and clickonce change together. After this press every other level
                    // button ignores clicks and the back button disappears.
                    loadingbar = true;
                    clickonce = false;
                }
            }

            // Button two unlocks when LevelaClear is True, and each later button checks the next
            // key through LevelSClear. Keys are case sensitive and mix cases, such as LevelJClear
            // next to LevelkClear. A locked slot draws style 22 and its press does nothing.
            if (PlayerPrefs.GetString("LevelaClear") == "True")
            {
                if (GUI.Button(L2Rect, string.Empty, skin.customStyles[15]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 2);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                // The locked placeholder uses a fixed rectangle rather than L2Rect, so it never
                // grows under a touch.
                if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelbClear") == "True")
            {
                if (GUI.Button(L3Rect, string.Empty, skin.customStyles[16]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 3);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                    }
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelcClear") == "True")
            {
                if (GUI.Button(L4Rect, string.Empty, skin.customStyles[17]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 4);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.625f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LeveldClear") == "True")
            {
                if (GUI.Button(L5Rect, string.Empty, skin.customStyles[18]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 5);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.15f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LeveleClear") == "True")
            {
                if (GUI.Button(L6Rect, string.Empty, skin.customStyles[19]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 6);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelfClear") == "True")
            {
                if (GUI.Button(L7Rect, string.Empty, skin.customStyles[20]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 7);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelgClear") == "True")
            {
                if (GUI.Button(L8Rect, string.Empty, skin.customStyles[21]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 8);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelhClear") == "True")
            {
                if (GUI.Button(L9Rect, string.Empty, skin.customStyles[23]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 9);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.625f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LeveliClear") == "True")
            {
                if (GUI.Button(L10Rect, string.Empty, skin.customStyles[24]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 10);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.35f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelJClear") == "True")
            {
                if (GUI.Button(L11Rect, string.Empty, skin.customStyles[25]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 11);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelkClear") == "True")
            {
                if (GUI.Button(L12Rect, string.Empty, skin.customStyles[26]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 12);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelLClear") == "True")
            {
                if (GUI.Button(L13Rect, string.Empty, skin.customStyles[27]))
                {
                    if (clickonce)
                    {
                        PlayerPrefs.SetInt("EnvNumber", 13);
                        PlayerPrefs.Save();
						
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(btnclickSound);
                            
                        }
                        levelname = "Level_1";
                        async = Application.LoadLevelAsync(levelname);
                        loadingbar = true;
                        clickonce = false;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelMClear") == "True")
            {
                // From button fourteen on, clickonce sits in the same condition as the button.
                // GUI.Button is evaluated first, so the button is still drawn when clickonce is
                // false.
                if (GUI.Button(L14Rect, string.Empty, skin.customStyles[28]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 14);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "Level_1";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.625f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelNClear") == "True")
            {
                if (GUI.Button(L15Rect, string.Empty, skin.customStyles[29]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 15);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "Level_1";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.55f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelOClear") == "True")
            {
                // Button sixteen starts the fourth row, whose rectangles touches never resize, and
                // from here to button twenty the target scene is NighMode.
                if (GUI.Button(L16Rect, string.Empty, skin.customStyles[34]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 16);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "NighMode";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelPClear") == "True")
            {
                if (GUI.Button(L17Rect, string.Empty, skin.customStyles[35]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 17);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "NighMode";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }

            if (PlayerPrefs.GetString("LevelQClear") == "True")
            {
                if (GUI.Button(L18Rect, string.Empty, skin.customStyles[36]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 18);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "NighMode";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelRClear") == "True")
            {
                if (GUI.Button(L19Rect, string.Empty, skin.customStyles[37]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 19);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "NighMode";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.625f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
            if (PlayerPrefs.GetString("LevelSClear") == "True")
            {
                if (GUI.Button(L20Rect, string.Empty, skin.customStyles[38]) && clickonce)
                {
                    PlayerPrefs.SetInt("EnvNumber", 20);
                    PlayerPrefs.Save();
					
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(btnclickSound);
                        
                    }
                    levelname = "NighMode";
                    async = Application.LoadLevelAsync(levelname);
                    loadingbar = true;
                    clickonce = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.75f, Screen.width * 0.10f, Screen.width * 0.10F * 126.0f / 164.0f), string.Empty, skin.customStyles[22]))
                {
                }
            }
        }
        // Once a load has started, two bars are drawn at 0.939 and 0.96 of height. Each track is
        // 0.92 of width and each fill is progress times screen width wide, so at progress 0.5 on a
        // 1000 px screen the fill is 500 px starting at 55.
        if (async != null)
        {

            // Bar heights use a 1018:35 ratio of 0.3 and 0.29 of width, about 10.3 and 10 px on a
            // 1000 px wide screen.
            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.939f, Screen.width * 0.92f, Screen.width * 0.3f * (35.0f) / 1018.0f), emptyProgressBar);
            GUI.DrawTexture(new Rect(Screen.width * 0.055f, Screen.height * 0.9395f, Screen.width * async.progress, Screen.width * 0.29f * (35.0f) / 1018.0f), fullProgressBar);

            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.96f, Screen.width * 0.92f, Screen.width * 0.3f * (35.0f) / 1018.0f), emptyProgressBar);
            GUI.DrawTexture(new Rect(Screen.width * 0.055f, Screen.height * 0.965f, Screen.width * async.progress, Screen.width * 0.29f * (35.0f) / 1018.0f), fullProgressBar);
            // The car's x is 0.055 times 18, or 0.99, of screen width times progress. On a 1000 px
            // screen at progress 0.5 it sits at 495 px, and its height is half its 0.08-of-width
            // width.
            GUI.DrawTexture(new Rect(Screen.width * 0.055f * async.progress * 18, Screen.height * 0.93f, Screen.width * 0.08f, Screen.width * 0.08F * (50.0f) / 100.0f), carImg);
        }
    }

    /// <summary>
    /// Starts an asynchronous load of the named scene and stores it in async, replacing any earlier
    /// operation. When run as a coroutine, it then waits until that load completes.
    /// </summary>
    IEnumerator LoadALevel (string levelname)
    {
        async = Application.LoadLevelAsync(levelname);
        yield return async;
    }
}

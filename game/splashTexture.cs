/*
 * Shows a full-screen splash image chosen by the system language for five seconds, then loads
 * scene 0 and sets the main menu's level-select flag.
 */
using System;
using UnityEngine;

public class splashTexture : MonoBehaviour
{
    private void Start()
    {
        // Resets the time scale because Invoke runs on scaled time, and a zero scale left by an
        // earlier scene would stall the delayed load.
        Time.timeScale = 1f;
        this.language = Application.systemLanguage.ToString();
        base.Invoke("loadScene", 5f);
    }

    private void OnGUI()
    {
        if (this.language.Equals("Chinese") || this.language.Equals("ChineseSimplified"))
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.splashTextureCh);
        }
        else
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.splashTextureEng);
        }
    }

    private void loadScene()
    {
        Application.LoadLevel(0);
        MainMenuScript.isLevelSelect = true;
    }

    public Texture splashTextureEng;

    public Texture splashTextureCh;

    private string language;
}

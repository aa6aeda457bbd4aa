/*
 * Draws a loading texture centred on screen, spinning it about the screen centre at rotSpeed
 * degrees per second.
 */
using UnityEngine;

public class textRotateTry : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        this.rotAngle += this.rotSpeed * Time.deltaTime;
    }

    private void OnGUI()
    {
        Vector2 pivotPoint = new Vector2(Screen.width / 2, Screen.height / 2);
        GUIUtility.RotateAroundPivot(this.rotAngle % 360f, pivotPoint);
        // The position uses integer division: with size 150 on a 1920-pixel-wide screen, x is
        // (1920 - 150) / 2 = 885.
        GUI.DrawTexture(new Rect((Screen.width - this.size) / 2, (Screen.height - this.size) / 2, this.size, this.size), this.loadingTexture);
    }

    public float rotAngle;

    public float rotSpeed;

    public Texture2D loadingTexture;

    public int size = 150;
}

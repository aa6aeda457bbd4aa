/*
 * Spins eight tire transforms every frame while none of the shared static pause, game-over,
 * level-clear, stop or quit flags is set.
 */
using UnityEngine;

public class moveTires : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        // If any one flag is set, all the tires stay still for that frame.
        if (!SimpleGUI.IsPause && !SimpleGUI.isGameOver && !SimpleGUI.isLevelclear && !SimpleGUI.isStop && !MainMenuScript.isQuit)
        {
            // Each frame turns the tire a fixed 10 degrees about its local X axis, unscaled by
            // frame time, so the spin speed follows the frame rate.
            this.tire1.transform.Rotate(-10f, 0f, 0f);
            this.tire2.transform.Rotate(-10f, 0f, 0f);
            this.tire3.transform.Rotate(-10f, 0f, 0f);
            this.tire4.transform.Rotate(-10f, 0f, 0f);
            this.tire5.transform.Rotate(-10f, 0f, 0f);
            this.tire6.transform.Rotate(-10f, 0f, 0f);
            this.tire7.transform.Rotate(-10f, 0f, 0f);
            this.tire8.transform.Rotate(-10f, 0f, 0f);
        }
    }

    public Transform tire1;

    public Transform tire2;

    public Transform tire3;

    public Transform tire4;

    public Transform tire5;

    public Transform tire6;

    public Transform tire7;

    public Transform tire8;
}

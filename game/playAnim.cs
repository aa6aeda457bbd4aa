/*
 * Each frame, turns off this object's Animation during game over, level clear or pause, and turns
 * it back on otherwise.
 */
using UnityEngine;

public class playAnim : MonoBehaviour
{
    private void Start()
    {
        this.Anim = base.GetComponent<Animation>();
    }

    private void Update()
    {
        if (SimpleGUI.isGameOver || SimpleGUI.isLevelclear || SimpleGUI.IsPause)
        {
            this.Anim.enabled = false;
        }
        else
        {
            this.Anim.enabled = true;
        }
    }

    private Animation Anim;
}

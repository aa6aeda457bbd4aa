/*
 * Spins a car's four wheel transforms each frame while the game is running, choosing the axis and
 * step from the object's name. The step is a fixed number of degrees per frame and is not scaled
 * by Time.deltaTime.
 */
using UnityEngine;

public class wheelRotate : MonoBehaviour {

	
	
	// Use this for initialization
	void Start () {
		
		
	}

	public Transform wheel_1;
	public Transform wheel_2;
	public Transform wheel_3;
	public Transform wheel_4;
	// Update is called once per frame
	void Update () {

		if(SimpleGUI.IsPause == false)
		{
			if(SimpleGUI.isGameOver == false && SimpleGUI.isLevelclear == false && SimpleGUI.isStop ==false && MainMenuScript.isQuit == false && SimpleGUI.isRevive == false&& SimpleGUI.isSaved == false)
			{
					// Car_01 turns -6 degrees about local z per frame, which is 360 degrees per
					// second at 60 fps. Rotate without a Space argument also uses Space.Self, so
					// Car_02's -18 is on the same axis.
					if(this.transform.gameObject.name == ("Car_01"))
					{
						wheel_1.Rotate(0, 0, -6, Space.Self);
						wheel_2.Rotate(0, 0, -6, Space.Self);
						wheel_3.Rotate(0, 0, -6, Space.Self);
						wheel_4.Rotate(0, 0, -6, Space.Self);
					}
						else if(this.transform.gameObject.name == ("Car_02") && (this.transform.gameObject.name != ("Car_01")))
						{
							wheel_1.Rotate(0, 0, -18);
							wheel_2.Rotate(0, 0, -18);
							wheel_3.Rotate(0, 0, -18);
							wheel_4.Rotate(0, 0, -18);
						}
						else if(this.transform.gameObject.name == ("Model_Cars_NewsvanLeft3") && (this.transform.gameObject.name != ("Model_Misc_Tow_Truck"))  && this.transform.gameObject.name != ("Car_01") && this.transform.gameObject.name != ("Car_02"))
						{
							wheel_1.Rotate(-10, 0, 0);
							wheel_2.Rotate(-10, 0, 0);
							wheel_3.Rotate(-10, 0, 0);
							wheel_4.Rotate(-10, 0, 0);
						}
						else if (this.transform.gameObject.name != ("Model_Cars_NewsvanLeft3") && (this.transform.gameObject.name != ("Model_Misc_Tow_Truck"))) 
						{
							wheel_1.Rotate(-14, 0, 0);
							wheel_2.Rotate(-14, 0, 0);
							wheel_3.Rotate(-14, 0, 0);
							wheel_4.Rotate(-14, 0, 0);
						}
						
						else if(this.transform.gameObject.name == ("Model_Misc_Tow_Truck"))
						{
							wheel_1.Rotate(-3, 0, 0);
							wheel_2.Rotate(-3, 0, 0);
							wheel_3.Rotate(-3, 0, 0);
							wheel_4.Rotate(-3, 0, 0);
						}
				}

		} 
	}
}

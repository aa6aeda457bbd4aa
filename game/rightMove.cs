/*
 * Moves a car each frame the same way as isMove, then handles collisions by the name of the other
 * object. Marker objects reset the car to the start position of the first rightCars entry and set
 * its yaw by EnvNumber. Hitting the Player tag raises a flag, and Update turns that flag into a
 * 5-unit local z shift on the next frame. The flags carry state from the physics callback to the
 * next Update, and each flag is cleared once applied.
 */
using UnityEngine;

public class rightMove : MonoBehaviour {


		
	private Vector3 pos;

	public GameObject[] rightCars;
    bool movecarBackward;
    bool moveCarForward;

    float dist;
	// Use this for initialization
	void Start () 
	{
        moveCarForward = movecarBackward = false;

		// Requires a non-empty rightCars; this local position is the reset point for every marker
		// collision.
		pos = rightCars[0].transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {

		// Car_01 and Car_02 advance along local x and other cars along local -z, at 15 units per
		// second from EnvNumber 11 and 12 below that.
		if(SimpleGUI.isGameOver == false && SimpleGUI.IsPause == false && SimpleGUI.isLevelclear == false&& SimpleGUI.isRevive == false)
		{
			if(this.transform.gameObject.name == ("Car_01")|| this.transform.gameObject.name == ("Car_02"))
			{


				if(PlayerPrefs.GetInt("EnvNumber")>= 11)
				{
					transform.Translate(15.0F * Time.deltaTime, 0, 0);
				}
				else
				{
					transform.Translate(Vector3.right * 12.0F * Time.deltaTime);
				}
		}
		else
		{
			if(this.transform.gameObject.name != ("Car_01")|| this.transform.gameObject.name != ("Car_02"))
			{

				if(PlayerPrefs.GetInt("EnvNumber")>= 11)
				{
					this.transform.Translate(-Vector3.forward * 15.0F * Time.deltaTime);
				}
				else
				{
					this.transform.Translate(-Vector3.forward * 12.0F * Time.deltaTime);
				}
		}

			}       
		}
        // This sits outside the game-state check, so a pending shift is applied even while paused
        // or after game over. If both flags were set, only the backward one is consumed this frame
        // and the other waits for the next.
        if (movecarBackward)
        {
            this.transform.localPosition = this.transform.localPosition + new Vector3 (0, 0, 5);
            movecarBackward = false;
        }
        else if (moveCarForward)
        {
            this.transform.localPosition = this.transform.localPosition + new Vector3 (0, 0, -5);
            moveCarForward = false;
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.name == ("ResetPoint2"))
        {
            // ResetPoint2 only rotates and never moves the car: at EnvNumber 10, 11 or 12, Car_01
            // and Car_02 get yaw 0 and other cars 270, and other levels are left untouched.
            if(PlayerPrefs.GetInt("EnvNumber") == 10)
            {
                if(PlayerPrefs.GetInt("EnvNumber")!=(11) || PlayerPrefs.GetInt("EnvNumber")!=(12))
                {
                    if(this.transform.gameObject.name == ("Car_01")|| this.transform.gameObject.name == ("Car_02"))
                    {
                        this.transform.localEulerAngles = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        this.transform.localEulerAngles = new Vector3(0, 270, 0);
                    }
                }
            }
            if(PlayerPrefs.GetInt("EnvNumber")==(11) || PlayerPrefs.GetInt("EnvNumber")==(12))
            {
                if(this.transform.gameObject.name == ("Car_01")|| this.transform.gameObject.name == ("Car_02"))
                {
                    this.transform.localEulerAngles = new Vector3(0, 0, 0);
                }
                else
                {
                    this.transform.localEulerAngles = new Vector3(0, 270, 0);
                }
            }
        }
        // Point resets position only from EnvNumber 8 upward, and turns Car_01 and Car_02 to yaw
        // 270 and others to 180.
        if(other.gameObject.name == ("Point") && PlayerPrefs.GetInt("EnvNumber") >= 8)
        {

            this.transform.localPosition = pos;
            if(this.transform.gameObject.name == ("Car_01")|| this.transform.gameObject.name == ("Car_02"))
            {
                this.transform.localEulerAngles = new Vector3(0, 270, 0);
            }
            else
            {
                this.transform.localEulerAngles = new Vector3(0, 180, 0);
            }
        }

        if (other.gameObject.name == ("Point2"))
        {
            // Across these branches every EnvNumber resets to pos. Only 11 and 12 give yaw 90 for
            // Car_01 and Car_02 and 0 for others, and every other level gives 270 and 180; for
            // example, EnvNumber 10 reaches the innermost branch and gets 270 or 180.
            if (PlayerPrefs.GetInt("EnvNumber") > 8 && PlayerPrefs.GetInt("EnvNumber") != 10 && PlayerPrefs.GetInt("EnvNumber") != 11 && PlayerPrefs.GetInt("EnvNumber") != 12)
            {
                this.transform.localPosition = pos;
                if (this.transform.gameObject.name == ("Car_01") || this.transform.gameObject.name == ("Car_02"))
                {
                    this.transform.localEulerAngles = new Vector3(0, 270, 0);
                }
                else
                {
                    this.transform.localEulerAngles = new Vector3(0, 180, 0);
                }
            }
            else
            {
                if(PlayerPrefs.GetInt("EnvNumber") == 11 || PlayerPrefs.GetInt("EnvNumber") == 12)
                {
                    this.transform.localPosition = pos;
                    if (this.transform.gameObject.name == ("Car_01") || this.transform.gameObject.name == ("Car_02"))
                    {
                        this.transform.localEulerAngles = new Vector3(0, 90, 0);
                    }
                    else
                    {
                        this.transform.localEulerAngles = new Vector3(0, 0, 0);
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("EnvNumber") != 11 && PlayerPrefs.GetInt("EnvNumber") != 12)
                    {
                        this.transform.localPosition = pos;
                        if (this.transform.gameObject.name == ("Car_01") || this.transform.gameObject.name == ("Car_02"))
                        {
                            this.transform.localEulerAngles = new Vector3(0, 270, 0);
                        }
                        else
                        {
                            this.transform.localEulerAngles = new Vector3(0, 180, 0);
                        }
                    }
                }
            }
        }

        // Both angle markers always reset position but change yaw only at EnvNumber 12.
        if (other.gameObject.name == ("AnglePoint"))
        {
            this.transform.localPosition = pos;
            if (PlayerPrefs.GetInt("EnvNumber") == 12)
            {
                if (this.transform.gameObject.name == ("Car_01") || this.transform.gameObject.name == ("Car_02"))
                {
                    this.transform.localEulerAngles = new Vector3(0, 270, 0);
                }
                else
                {
                    this.transform.localEulerAngles = new Vector3(0, 180, 0);
                }
            }
        }

        if (other.gameObject.name == ("AnglePoint2"))
        {
            this.transform.localPosition = pos;
            if (PlayerPrefs.GetInt("EnvNumber") == 12)
            {
                if (this.transform.gameObject.name == ("Car_01") || this.transform.gameObject.name == ("Car_02"))
                {
                    this.transform.localEulerAngles = new Vector3(0, 270, 0);
                }
                else
                {
                    this.transform.localEulerAngles = new Vector3(0, 180, 0);
                }
            }
        }

            // The name checks are separate ifs, but an object has one name, so at most one marker
            // block runs per collision; the Player tag check below is independent of the name.
            if (other.gameObject.name == ("Trigger"))
            {
                this.transform.localPosition = pos;
            }

            if (other.gameObject.tag == ("Player"))
            {

                // EnvNumber 7 or lower queues +5 on local z and higher levels queue -5; the flag
                // is applied in Update rather than here.
                if (PlayerPrefs.GetInt("EnvNumber") <= 7)
                {
                    movecarBackward = true;
                }
                else
                {
                    moveCarForward = true;
                }
            }
		
        }	
	
}

/*
 * Moves a traffic car each frame unless a pause, game-over, level-clear or revive flag is set. On
 * collisions it resets the car to the start position of the first centerCars entry and shifts it
 * along local z.
 */
using UnityEngine;

public class isMove : MonoBehaviour {
		
	Transform player;
	private Vector3 pos;

	public GameObject[] centerCars;
	Vector3 temp;

	// Use this for initialization
	void Start () {

		pos = centerCars[0].transform.localPosition;

	}
	
	// Update is called once per frame
	void Update () {
		if(SimpleGUI.isGameOver == false&& SimpleGUI.IsPause == false && SimpleGUI.isLevelclear == false&& SimpleGUI.isRevive == false)
		{
			// Car_01 and Car_02 run along local x and others along local -z, at 15 units per
			// second from EnvNumber 11 and 12 below that.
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
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.name == ("Trigger"))
		{
			this.transform.localPosition = pos;
		}


		// This shift applies on every collision, not only Trigger: a Trigger hit at EnvNumber 5
		// ends at pos plus (0,0,5).
		if(PlayerPrefs.GetInt("EnvNumber") <= 9)
		{
			this.transform.localPosition = this.transform.localPosition + new Vector3 (0, 0, 5);
		}
		else
		{
			this.transform.localPosition = this.transform.localPosition + new Vector3 (0, 0, -5);

		}
	}
	
}

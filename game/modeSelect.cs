/*
 * Picks the control scheme at scene start from the saved control preference.
 */
using UnityEngine;

public class modeSelect : MonoBehaviour {


	public GameObject VRAutoControl;
	public GameObject JoySControl;

	// Use this for initialization
	void Start () {


		// Any value other than 1 or 2 leaves both objects as they are in the scene.
		if(PlayerPrefs.GetInt("control") == 1)
		{
			VRAutoControl.SetActive(true); 
			JoySControl.SetActive(false);         
		}
		else if(PlayerPrefs.GetInt("control") == 2)
		{
			JoySControl.SetActive(true);       
			VRAutoControl.SetActive(false);

		}



	}
	
	
}

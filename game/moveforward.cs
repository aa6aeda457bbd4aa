using UnityEngine;

public class moveforward : MonoBehaviour {


	public AnimationClip walkAnim;
	public AnimationClip sweepAnim;

	bool isWalk;

	Animation Anim;
	// Use this for initialization
	void Start () {
		isWalk = false;

        // Starts with a sweep, then alternates walking for 3 seconds and sweeping for 3.5 seconds
        // for as long as the object lives.
        this.animation.Play(sweepAnim.name);

        Invoke("walkmode",sweepAnim.length);

		Anim = GetComponent<Animation>();
		
	}
	
	// Update is called once per frame
	void Update () {

		// Disabling the Animation component freezes the current clip during game over, level clear
		// or pause.
		if(SimpleGUI.isGameOver || SimpleGUI.isLevelclear || SimpleGUI.IsPause)
		{
			Anim.enabled = false;
		}
		else
		{
			Anim.enabled = true;
		}



		if(isWalk && Anim.enabled)
		{

			// Moves 0.09 units per frame, not scaled by Time.deltaTime, and stands still while the
			// animation is frozen.
			this.transform.Translate (0, 0, 0.09f);
		}
	}

	void walkmode()
	{
		isWalk = true;

        this.animation.Play(walkAnim.name);


		Invoke("sweepMode",3.0f);

	}

	void sweepMode()
	{
		isWalk = false;
		this.animation.Play(sweepAnim.name);

		Invoke("walkmode",3.5f);
	}
}

using UnityEngine;

public class pauseScreenButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	//If touch detected on the screen
			if (Input.touchCount == 1)
			{
			
			}
	}
	
	void OnMouseDown() 
	{
		// Reload and menu replace the scene. Resume only removes the pause overlay and clears the
		// global pause flag.
		if (gameObject.tag == "pauseReload") 
		{	
			Application.LoadLevel("Main");   
		}
	 
		else if (gameObject.tag == "pauseMenu")
		{
			Application.LoadLevel("Menu");
		}
		
		else if (gameObject.tag == "pauseResume")
		{
			Destroy(GameObject.FindGameObjectWithTag("PauseScreen"));
			GameController.pause = false;
		}
	}
}

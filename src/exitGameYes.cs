/*
 * Handles taps on exit-dialog buttons by tag: "quitYes" quits the application, while "quitNo"
 * destroys the "exitGame" object and clears menuHUD.exitScreenIsOn.
 */
using UnityEngine;

public class exitGameYes : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}						
		
	void OnMouseDown() 
	{
		if (gameObject.tag == "quitYes") 		{	Application.Quit();   }
	 
		else if (gameObject.tag == "quitNo") 
		{
			Destroy(GameObject.FindGameObjectWithTag("exitGame"));
			menuHUD.exitScreenIsOn = false;
			}
		}
}

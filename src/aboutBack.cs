using UnityEngine;

/// <summary>
/// Class <c>aboutBack</c> represents the button in the about screen.
/// </summary>
public class aboutBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Method preforms actions when button is pressed.
	void OnMouseDown() {
		//navigate to setting screen.
		Application.LoadLevel("SETTINGS");
	}
}

using UnityEngine;

/// <summary>
/// Class <c>achievementsBackBtn</c> represents the back button in the acheivemnt screen.
/// </summary>
public class achievementsBackBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Method preforms actions when the button is pressed.
	void OnMouseDown() {
		//navigate to the menu screen.
		Application.LoadLevel("Menu");
	}
}

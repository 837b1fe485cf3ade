using UnityEngine;

/// <summary>
/// Class <c>aboutHUD</c> represents the heads up display in the about screen.
/// </summary>
public class aboutHUD : MonoBehaviour {

	/// <summary>
	/// Prefab for the back button; Start places one copy and keeps no reference.
	/// </summary>
	public GameObject backBtn;

	// Use this for initialization
	void Start () {
		//place the back button on the screen.
		Instantiate(backBtn, new Vector3 (2.1f, 4.7f, -2f), Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

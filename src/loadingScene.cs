using UnityEngine;

public class loadingScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Loads the Main scene immediately on start.
		Application.LoadLevel ("Main");
	}
	
	// Update is invoked once per frame
	void Update () {
	}
}

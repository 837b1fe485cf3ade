using UnityEngine;

public class moveUpperHandle : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate() {
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		// Any 2D collision sets the flag, whatever the other object is.
		GameController.colided = true;

	}
}

using UnityEngine;

public class moveMainClouds : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (GameController.pause == false) {
			// Drifts left 0.01 per frame; it stops while paused.
			transform.position = (new Vector3 (transform.position.x - 0.01f, transform.position.y, transform.position.z));
			// Past -41.5 the cloud wraps to the right at a random height, giving an endless loop.
			if (transform.position.x < -41.5) {
				transform.position = new Vector3 (6.5f, Random.Range (4.0f, 6.0f), -1);
			}
		}
	}
}

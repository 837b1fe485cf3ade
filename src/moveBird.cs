/*
 * Moves birds and bombs right each frame and settles how each one leaves. A bird past x = 7 costs
 * health, a bird that hits a bar adds score, and a bomb that hits a bar ends the game with a blast
 * and camera shake. All of this passes through static GameController fields that other scripts
 * read.
 */
using UnityEngine;

public class moveBird : MonoBehaviour {
	
	public GameObject blood;
	public GameObject blast;
	public float birdSpeed;
	public float bombSpeed;
	public AudioClip explosion;
	public AudioClip deadBird;
	public AudioSource playExplosion;
	public float birdBombSpeed;
	public float birdsSpeed;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame so that speed raised at score milestones reaches birds already in
		// flight.
		birdsSpeed = GameController.birdsSpeed;
		if ( GameController.pause == false) {
			if (gameObject.tag == "bird") {
				GetComponent<Animator>().speed = 1;
			}
			// While startButtonPressed is set, objects move a fixed 0.1 per frame. Otherwise they
			// move at birdsSpeed, but only once gameStart is true.
			if (GameController.startButtonPressed == true) {
				transform.position = (new Vector3 (transform.position.x + 0.1f, transform.position.y, transform.position.z));
			}
			
			if (GameController.startButtonPressed == false && GameController.gameStart == true) {
				if (gameObject.tag == "bird") {
					transform.position = (new Vector3 (transform.position.x + birdsSpeed, transform.position.y, transform.position.z));
				}
				else if (gameObject.tag == "bomb") {
					transform.position = (new Vector3 (transform.position.x + birdsSpeed, transform.position.y, transform.position.z));
				}
				
			}
		} else if (gameObject.tag == "bird") {
			// While paused, birds freeze their animation and nothing moves, but the off-screen
			// check below still runs.
			GetComponent<Animator>().speed = 0;
		}
		
		if (transform.position.x > 7) {
			if (gameObject.tag == "bird") {
				if (GameController.startButtonPressed == true) {
					GameController.startButtonPressed = false;
				}
				// An escaped bird costs one health point and flags the health display to rescale.
				GameController.health--;
				GameController.doScaleHealth = true;
				Destroy(this.gameObject);
				GameController.birdInScene = false;
			}
			else if (gameObject.tag == "bomb") {
				Destroy(this.gameObject);
				GameController.birdInScene = false;
			}
		}

	}
	
	void OnCollisionEnter2D(Collision2D other) { 
		if (gameObject.tag == "bird" && other.gameObject.tag == "bar") {

			if (GameController.startButtonPressed == true) {
				GameController.startButtonPressed = false;
			}
			
			Vector3 bloodPosition = new Vector3(gameObject.transform.position.x, 
					gameObject.transform.position.y - 4.5f, gameObject.transform.position.z + 2); 
			
			Instantiate(blood, bloodPosition, Quaternion.identity);
			
			Destroy(this.gameObject);

			if ( PlayerPrefs.GetString ("SOUND") == "ON" )
			{
				AudioSource.PlayClipAtPoint(deadBird, new Vector3(0, 0, -15));
			}

			GameController.birdInScene = false;
			GameController.score++;
			// Speed changes only when the score lands exactly on 10, 20, 50 or 100, so each
			// milestone applies once as the score rises one point at a time.
			if (GameController.score == 10) {
				GameController.birdsSpeed = 0.14f;
			}
			else if (GameController.score == 20) {
				GameController.birdsSpeed = 0.155f;
			}
			else if (GameController.score == 50) {
				GameController.birdsSpeed = 0.17f;
			}
			else if (GameController.score == 100) {
				GameController.birdsSpeed = 0.175f;
			}
			
			GameController.scoreChanged = true;
	
		}else if (gameObject.tag == "bomb" && other.gameObject.tag == "bar") {
			

			if ( PlayerPrefs.GetString ("SOUND") == "ON" )
			{
				audio.enabled = true;
				AudioSource.PlayClipAtPoint(explosion, new Vector3(0, 0, -15));
			}
			Destroy(this.gameObject);
			GameController.bombInScene = false;
			GameController.gameEnd = true;
			GameController.shakeCamera = true;
			Instantiate (blast, new Vector3(0,0, -3), Quaternion.identity);
		}
	}
}

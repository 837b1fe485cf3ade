using UnityEngine;

/// <summary>
/// Class <c>HUD</c> represents the heads up display during the game.
/// </summary>
public class HUD : MonoBehaviour {

	public GameObject startButton;
	public GameObject healthBar;
	public GameObject healthBarScale;
	public GameObject pointsBar;
	public GameObject gameOver;
	public GameObject achievementUnlocked;
	public GameObject newHighScorePrefab;
	public GameObject[] clouds;
	public bool letStart;
	public GUIText scored;
	public float delayStart;

	//Method initialize the game 
	void Start () {
		// Only a stored "OFF" stops the music; a missing SOUND key falls to the else branch and
		// plays it.
		if (PlayerPrefs.GetString ("SOUND") == "OFF") {
			this.audio.Stop ();
		} else {
			this.audio.Play ();
		}

		letStart = false;
		//place the start button on the screen.
		Instantiate (startButton, new Vector3 (-35f, -3f, 0f), Quaternion.identity);
		//place the points bar on the screen.
		Instantiate (pointsBar, new Vector3 (-3.75f, 8f, 0f), Quaternion.identity);
		//place the healthbar on the screen.
		Instantiate (healthBar, new Vector3 (3f, 8f, 0f), Quaternion.identity);

		//place clouds on the screen.
		Instantiate (clouds [0], new Vector3 (-32f, 5f, -1f), Quaternion.identity);
		Instantiate (clouds [1], new Vector3 (-20f, 4f, -1f), Quaternion.identity);
		Instantiate (clouds [2], new Vector3 (-8f, 6f, -1f), Quaternion.identity);
		Instantiate (clouds [3], new Vector3 (2f, 5f, -1f), Quaternion.identity);
	}
	
	//Method preforms actions per frame.
	void Update () {
		//as the camera moves don't show the scoring bar.
		if (Camera.main.transform.position.x >= -0.4f) {
			//show the score.
			scored.text = GameController.score.ToString();
		} 
		//when the game ends reset score to empty string.
		if (GameController.gameEnd) {
			scored.text = string.Empty;
		}

		//when the user taps the screen touch the screen to start the game. allow flying.
		if (Input.touchCount == 1 && GameController.gameStart == false && letStart == false) {
			// The first single touch only arms the start; it does not begin the flight.
			letStart = true;
			// Flight begins on a single touch seen after this time, e.g. armed at 2.0 s, then no
			// start before 2.7 s.
			delayStart = Time.time + 0.7f;
		}

		if (Input.touchCount == 1 && GameController.gameStart == false && letStart == true && Time.time > delayStart) {
			GameController.moveCamera = true;
			GameController.startButtonPressed = true;
			Destroy(GameObject.FindGameObjectWithTag ("tap"));
		}

		//if we hit the obstacle remove all healthbars.
		if (GameController.health == 3 && GameController.doScaleHealth == true) {
			// Full width is set absolutely; each lower health level then subtracts 1.4, giving
			// widths 3.8, 2.4 and 1.0 for health 3, 2 and 1.
			healthBarScale.transform.localScale = new Vector3(3.8f,2f , 0f);
			Instantiate (healthBarScale, new Vector3 (3.24f, 7.55f, -0.8f), Quaternion.identity);
			// Clearing the flag makes each health change redraw the bar once instead of every
			// frame.
			GameController.doScaleHealth = false;
		} else if (GameController.health == 2 && GameController.doScaleHealth == true) {
			healthBarScale.transform.localScale += new Vector3(-1.4f , 0f , 0f);
			// Every object tagged "healthbar" is removed before the narrower copy is placed.
			GameObject[] delHealthBar = GameObject.FindGameObjectsWithTag ("healthbar");
			for(int i = 0; i < delHealthBar.Length; i++) {
				Destroy(delHealthBar[i]);
			}
			Instantiate (healthBarScale, new Vector3 (2.89f, 7.55f, -0.8f), Quaternion.identity);
			GameController.doScaleHealth = false;
		} else if (GameController.health == 1 && GameController.doScaleHealth == true) {
			healthBarScale.transform.localScale += new Vector3(-1.4f , 0f , 0f);
			GameObject[] delHealthBar = GameObject.FindGameObjectsWithTag ("healthbar");
			for(int i = 0; i < delHealthBar.Length; i++) {
				Destroy(delHealthBar[i]);
			}
			Instantiate (healthBarScale, new Vector3 (2.53f, 7.55f, -0.8f), Quaternion.identity);
			GameController.doScaleHealth = false;
		} else if (GameController.health == 0 && GameController.doScaleHealth == true) {
			healthBarScale.transform.localScale += new Vector3(-1.4f , 0f , 0f);
			GameObject[] delHealthBar = GameObject.FindGameObjectsWithTag ("healthbar");
			for(int i = 0; i < delHealthBar.Length; i++) {
				Destroy(delHealthBar[i]);
			}
			int score = GameController.score;
			// A new high score wins over trophies, so only one panel appears. With no saved high
			// score, a score of 0 never counts.
			if((PlayerPrefs.HasKey("HIGH_SCORE") == false && score > 0) || (PlayerPrefs.HasKey("HIGH_SCORE") == true && PlayerPrefs.GetInt("HIGH_SCORE") < score)) {
				Instantiate(newHighScorePrefab, new Vector3(0f, 0f, -15f), Quaternion.identity);
			} else if((PlayerPrefs.HasKey("Trophy10") == false && score >= 10) || (PlayerPrefs.HasKey("Trophy50") == false && score >= 50) || (PlayerPrefs.HasKey("Trophy100") == false && score >= 100) || (PlayerPrefs.HasKey("Trophy500") == false && score >= 500) || (PlayerPrefs.HasKey("Trophy1000") == false && score >= 1000)) {
				Instantiate(achievementUnlocked, new Vector3(0f, 0f, -15f), Quaternion.identity);
			} else {
				Instantiate (gameOver, new Vector3 (0f, 0f, -15f), Quaternion.identity);
			}
			// Setting gameEnd also blanks the score text from the next frame.
			GameController.gameEnd = true;
			GameController.shakeCamera = false;
			GameController.doScaleHealth = false;
		}
	}

	void OnGUI() {
	}
}

using UnityEngine;

/// <summary>
/// Class <c>GameController</c> holds the state of a game in the Main scene, sends the flyers,
/// pauses the game and saves the records.
/// </summary>
public class GameController : MonoBehaviour {

	public static int score;
	public static int health;
	public static float birdsSpeed;
	public static bool gameStart;
	public static bool gameEnd;
	public static bool moveCamera;
	public static bool startButtonPressed;
	public static bool doScaleHealth;
	public static bool shakeCamera;
	public static bool pause;
	public static bool birdInScene;
	public static bool bombInScene;
	public static bool scoreChanged;
	public static bool colided;

	public GameObject bird;
	public GameObject bomb;
	public GameObject pauseScreen;

	//Method starts a fresh game each time the Main scene loads, since the static fields outlive a load.
	void Awake () {
		score = 0;
		health = 3;
		//let the HUD draw the full health bar on its first frame.
		doScaleHealth = true;
		birdsSpeed = 0.125f;
		gameStart = false;
		gameEnd = false;
		moveCamera = false;
		startButtonPressed = false;
		shakeCamera = false;
		pause = false;
		birdInScene = false;
		bombInScene = false;
		scoreChanged = false;
		colided = false;
	}

	//Method preforms actions per frame.
	void Update () {
		if (gameStart == true && gameEnd == false && pause == false) {
			//send one flyer at a time from the left edge: a bomb one time in four, else a bird.
			if (birdInScene == false) {
				Vector3 position = new Vector3 (-7f, Random.Range (-3f, 3f), 0f);
				if (Random.Range (0, 4) == 0) {
					Instantiate (bomb, position, Quaternion.identity);
					bombInScene = true;
				} else {
					Instantiate (bird, position, Quaternion.identity);
				}
				birdInScene = true;
			}
			//the back key pauses the game.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Instantiate (pauseScreen, new Vector3 (0f, 0f, -5f), Quaternion.identity);
				pause = true;
			}
		}
	}

	//Method saves the records when the Main scene closes, after every end panel has read them.
	void OnDestroy () {
		//a missing HIGH_SCORE reads 0, so a first score counts when above 0.
		if (PlayerPrefs.GetInt ("HIGH_SCORE") < score) {
			PlayerPrefs.SetInt ("HIGH_SCORE", score);
		}
		int[] trophies = { 10, 50, 100, 500, 1000 };
		foreach (int trophy in trophies) {
			if (score >= trophy) {
				PlayerPrefs.SetInt ("Trophy" + trophy, 1);
			}
		}
	}
}

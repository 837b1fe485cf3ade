using UnityEngine;

/// <summary>
/// Class <c>blastAnim</c> represents the blast game over animation.
/// </summary>
public class blastAnim : MonoBehaviour {
	
	public SpriteRenderer sprite;
	public Sprite[] sprites;
	/// <summary>
	/// Static, so every instance shares it, and each Start resets it.
	/// </summary>
	public static int count;
	public GameObject gameOver;
	public GameObject achievementUnlocked;
	public GameObject newHighScorePrefab;

	//Method initializes animation that plays when user loses the game.
	void Start () {
		//set count = 0.
		count = 0;
		Debug.Log ("sdasdasda");
	}
	
	// Update is called once per frame
	void Update () {
		//while the count is less than the frame length.
		if (count < 90) {
			//increment count.
			count++;
		} else {
			// Runs after 90 rendered frames. The panel is picked by the same rules as in HUD: high
			// score first, then trophy, else game over.
			int score = GameController.score;
			Debug.Log ("highscore: " + PlayerPrefs.HasKey("HIGH_SCORE") + " highScore: " + PlayerPrefs.GetInt("HIGH_SCORE") + " score: " + score + "has key: " + PlayerPrefs.HasKey("Trophy10"));
			// With no saved high score, a score of 0 never counts. Nothing here saves the high
			// score or trophy keys.
			if((PlayerPrefs.HasKey("HIGH_SCORE") == false && score > 0) || (PlayerPrefs.HasKey("HIGH_SCORE") == true && PlayerPrefs.GetInt("HIGH_SCORE") < score)) {
				Instantiate(newHighScorePrefab, new Vector3(0f, 0f, -15f), Quaternion.identity);
			} else if((PlayerPrefs.HasKey("Trophy10") == false && score >= 10) || (PlayerPrefs.HasKey("Trophy50") == false && score >= 50) || (PlayerPrefs.HasKey("Trophy100") == false && score >= 100) || (PlayerPrefs.HasKey("Trophy500") == false && score >= 500) || (PlayerPrefs.HasKey("Trophy1000") == false && score >= 1000)) {
				Instantiate(achievementUnlocked, new Vector3(0f, 0f, -15f), Quaternion.identity);
			} else {
				Instantiate (gameOver, new Vector3 (0f, 0f, -15f), Quaternion.identity);
			}
			//destroy the gameobject.
			Destroy(this.gameObject);
		}
	}
}

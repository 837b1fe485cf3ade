/*
 * On tap, clears the "newHighScore2" text and shows the achievement-unlocked object if the score
 * meets any threshold (10, 50, 100, 500, 1000) whose trophy key is missing from PlayerPrefs;
 * otherwise it shows the game-over object. It then destroys the high-score object and every object
 * tagged "s".
 */
using UnityEngine;

public class newHighScoreBackButton : MonoBehaviour 
{
	public GameObject achievementUnlocked;
	public GameObject gameOver;
	private int score;
	
	void Start () 
	{
		// The score is read once here, so changes to GameController.score after Start are not seen
		// on tap.
		score = GameController.score;
	}
	
	void Update ()
	{
	
	}
	
	void OnMouseDown () 
	{
		GameObject.FindGameObjectWithTag("newHighScore2").guiText.text = string.Empty;
		
		if( (!PlayerPrefs.HasKey("Trophy10") && score >= 10) || (!PlayerPrefs.HasKey("Trophy50") && score >= 50) 
		   || (!PlayerPrefs.HasKey("Trophy100") && score >= 100) || (!PlayerPrefs.HasKey("Trophy500") && score >= 500) || (!PlayerPrefs.HasKey("Trophy1000") && score >= 1000)) {
			
			Instantiate (achievementUnlocked, new Vector3 (0, 0, -15), Quaternion.identity);
			
		} else {
			
			Instantiate (gameOver, new Vector3 (0, 0, -15), Quaternion.identity);
			
		}
		
		Destroy(GameObject.FindGameObjectWithTag("newHighScore"));
		
		GameObject[] s = GameObject.FindGameObjectsWithTag("s");
		foreach(GameObject go in s)
			Destroy(go);
	}
}

using UnityEngine;

public class newHighScore : MonoBehaviour {

	private GUIText newhighscore;
	
	// Use this for initialization
	void Start ()
	{
		// Requires an object tagged newHighScore2 with a GUIText. The score is shown once, at
		// start.
		newhighscore = GameObject.FindGameObjectWithTag("newHighScore2").guiText;
		
		//Display the score on the screen.
		newhighscore.text = GameController.score.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}

using UnityEngine;

public class menuHUD : MonoBehaviour {
	public GameObject startButton;
	public GameObject settingsButton;
	public GameObject leaderboardButton;
	public GameObject achievementsButton;
	public GameObject storyButton;
	public GameObject exitScreen;
	
	Vector3 scale;

	public static bool exitScreenIsOn;

	private float originalWidth = 640; 	// my base resoultion
	private float originalHeight = 400; 

	/// <summary>
	/// Awake runs before any Start, so the defaults exist before Start reads them.
	/// </summary>
	void Awake()
	{
		//set SOUND prefs if there are none
		if (!PlayerPrefs.HasKey("SOUND"))
		{
			PlayerPrefs.SetString("SOUND", "ON");
		}
		
		//set VIBRATE prefs if there are none
		if(!PlayerPrefs.HasKey("VIBRATE"))
		{
			PlayerPrefs.SetString("VIBRATE", "ON");
		}
	}
	
	// Use this for initialization
	void Start () {

		// Any value other than "OFF" plays the menu music.
		if ( PlayerPrefs.GetString ("SOUND") == "OFF" )
		{
			audio.Stop();
		}
		else
		{
			audio.Play();
		}
		// Reset on each menu load because the static flag survives scene changes.
		exitScreenIsOn = false;
		
		Instantiate (startButton, new Vector3(3f, 1.3f, 0f), Quaternion.identity);
		Instantiate (settingsButton, new Vector3(-2.7f, -0.7f, 0f), Quaternion.identity);
		Instantiate (achievementsButton, new Vector3(0.4f, -0.2f, 0f), Quaternion.identity);
	}
	
	// Update is invoked once per frame
	void Update ()
    {
		// The flag keeps repeated Escape presses from stacking exit screens.
		if (Input.GetKeyDown(KeyCode.Escape) && !exitScreenIsOn)
        {
			Instantiate (exitScreen, new Vector3(0.46f, 4.89f, -3f), Quaternion.identity);
			exitScreenIsOn = true;
		}
	}
}

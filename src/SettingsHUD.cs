using UnityEngine;

/// <summary>
/// Class <c>SettingsHUD</c> represents the heads up display in the settings screen.
/// </summary>
public class SettingsHUD : MonoBehaviour {

	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject vibrateOn;
	public GameObject vibrateOff;
	public GameObject about;
	public GameObject backBtn;
	public static bool isSoundChanged;
	public static bool isVibrateChanged;

	//Method initializes the game 
	void Start () {
		// Only a stored "OFF" stops the music; a missing key plays it.
		if (PlayerPrefs.GetString ("SOUND") == "OFF") {
			this.audio.Stop ();
		} else {
			this.audio.Play ();
		}
		//place the back button on the screen.
		Instantiate (backBtn, new Vector3 (2.3f, 3.5f, -0.8f), Quaternion.identity);
		//place the about button on the screen.
		Instantiate (about, new Vector3 (0f, -1f, -0.4f), Quaternion.identity);

		// These static flags are raised elsewhere to ask for a button swap; resetting them here
		// drops any request left from an earlier visit.
		isSoundChanged = false;
		isVibrateChanged = false;

		//place either on or off button on the screen; a missing key counts as the menu's default "ON".
		if (PlayerPrefs.GetString ("SOUND") != "OFF") {
			Instantiate (soundOff, new Vector3 (0f, 1.5f, -0.4f), Quaternion.identity);
		} else {
			Instantiate (soundOn, new Vector3 (0f, 1.5f, -0.4f), Quaternion.identity);
		}

		//place either on or off button on the screen; a missing key counts as the menu's default "ON".
		if (PlayerPrefs.GetString ("VIBRATE") != "OFF") {
			Instantiate (vibrateOff, new Vector3 (0f, 0f, -0.4f), Quaternion.identity);
		} else {
			Instantiate (vibrateOn, new Vector3 (0f, 0f, -0.4f), Quaternion.identity);
		}
	}
	
	//Method preforms actions per frame.
	void Update () {
		//if we want to play the sound.
		if (isSoundChanged == true) {
			//if we switch from off to on. play the music.
			if (PlayerPrefs.GetString ("SOUND") == "ON") {
				//replay the music.
				this.audio.Play ();
				// The setting is now ON, so the soundOn button is removed and soundOff takes the
				// same spot.
				Destroy (GameObject.FindGameObjectWithTag ("soundOn"));
				Instantiate (soundOff, new Vector3 (0f, 1.5f, -0.4f), Quaternion.identity);
			} //if we switch from on to off. turn off the music.
			else if (PlayerPrefs.GetString ("SOUND") == "OFF") {
				//stop the music.
				this.audio.Stop ();
				Destroy (GameObject.FindGameObjectWithTag ("soundOff"));
				Instantiate (soundOn, new Vector3 (0f, 1.5f, -0.4f), Quaternion.identity);
			}
			// Clearing the flag makes the swap happen once per change.
			isSoundChanged = false;
		}
		//if we want to change the vibrate.
		//swap the vibrate button to match the new setting.
		if (isVibrateChanged == true) {
			if (PlayerPrefs.GetString ("VIBRATE") == "ON") {
				Destroy (GameObject.FindGameObjectWithTag ("vibrateOn"));
				Instantiate (vibrateOff, new Vector3 (0f, 0f, -0.4f), Quaternion.identity);
			} else if (PlayerPrefs.GetString ("VIBRATE") == "OFF") {
				Destroy (GameObject.FindGameObjectWithTag ("vibrateOff"));
				Instantiate (vibrateOn, new Vector3 (0f, 0f, -0.4f), Quaternion.identity);
			}
			isVibrateChanged = false;
		}
	}
}

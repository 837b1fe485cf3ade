using UnityEngine;

/// <summary>
/// Class <c>achievementsHUD</c> represents the heads up display in thne achievements screen.
/// </summary>
public class achievementsHUD : MonoBehaviour {

	/// <summary>
	/// The on and off prefabs pair up in order with the thresholds 10, 50, 100, 500 and 1000.
	/// </summary>
	public GameObject trophy1_on;
	public GameObject trophy2_on;
	public GameObject trophy3_on;
	public GameObject trophy4_on;
	public GameObject trophy5_on;
	public GameObject trophy1_off;
	public GameObject trophy2_off;
	public GameObject trophy3_off;
	public GameObject trophy4_off;
	public GameObject trophy5_off;
	
	public GameObject backBtn;

	//Method initializes the achievements scene.
	void Start () {
		//place the back button on the screen.
		Instantiate (backBtn, new Vector3 (-1.6f, -2.9f, -1f), Quaternion.identity);
		//for each achievement check if the player completed it and place agreen trophy. otherwise place a black trophy.
		if (PlayerPrefs.HasKey ("Trophy10") == true) { 
			Instantiate (trophy1_on, new Vector3 (0.6f, -1.8f, -1f), Quaternion.identity);
		} else {
			Instantiate (trophy1_off, new Vector3 (0.6f, -1.8f, -1f), Quaternion.identity);
		}
		
		if (PlayerPrefs.HasKey ("Trophy50") == true) { 
			Instantiate (trophy2_on, new Vector3 (-0.6f, -1.8f, -1f), Quaternion.identity);
		} else {
			Instantiate (trophy2_off, new Vector3 (-0.6f, -1.8f, -1f), Quaternion.identity);
		}
		
		if (PlayerPrefs.HasKey ("Trophy100") == true) { 
			Instantiate (trophy3_on, new Vector3 (0.7f, -0.3f, -1f), Quaternion.identity);
		} else {
			Instantiate (trophy3_off, new Vector3 (0.7f, -0.3f, -1f), Quaternion.identity);
		}
		
		if (PlayerPrefs.HasKey ("Trophy500") == true) { 
			Instantiate (trophy4_on, new Vector3 (-0.7f, -0.3f, -1f), Quaternion.identity);
		} else {
			Instantiate (trophy4_off, new Vector3 (-0.7f, -0.3f, -1f), Quaternion.identity);
		}
		
		// The 1000 trophy sits on the centre line, above the other four.
		if (PlayerPrefs.HasKey ("Trophy1000") == true) { 
			Instantiate (trophy5_on, new Vector3 (0f, 1.45f, -1f), Quaternion.identity);
		} else {
			Instantiate (trophy5_off, new Vector3 (0f, 1.45f, -1f), Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

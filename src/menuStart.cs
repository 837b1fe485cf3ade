/*
 * Pulses an object's scale up and down in a loop. When the object is clicked, it loads the scene
 * chosen by the object's tag.
 */
using UnityEngine;

public class menuStart : MonoBehaviour {
	
	public int zoomCount1;
	public int zoomCount2;
	public float zoomAmount1;
	public float zoomAmount2;
	
	public bool zoom;
	
	// Use this for initialization
	void Start () {
		zoom = true;
		zoomCount1 = 0;
		zoomCount2 = 0;
		zoomAmount1 = 0.01f;
		zoomAmount2 = 0.01f;
	}
	
	// Update is called once per frame
	void Update () {
		if (zoomCount1 < 30 && zoom) {
			zoomAmount1 += 0.01f;
			// Grows the scale from 1.22 to 1.51 over 30 frames, since zoomAmount1 steps from 0.02
			// to 0.31.
			transform.localScale = new Vector3(1.2f + zoomAmount1, 1.2f + zoomAmount1, 1);
			zoomCount1++; 
		}
		else if (zoomCount1 >= 30 && zoom) {
			zoomCount2 = 0;
			zoomAmount2 = 0.01f;
			zoom = false;
		}
		
		if (zoomCount2 < 30 && !zoom) {
			zoomAmount2 += 0.01f;
			// Shrinks the scale from 1.48 to 1.19. The frame that flips zoom to false also runs
			// this branch, so the shrink starts without a pause.
			transform.localScale = new Vector3(1.5f - zoomAmount2, 1.5f - zoomAmount2, 1);
			zoomCount2++; 
		}
		else if (zoomCount2 >= 30 && !zoom) {
			zoomCount1 = 0;
			zoomAmount1 = 0.01f;
			zoom = true;
		}
	}

	void OnMouseDown()
    {
		// Clicks are ignored while menuHUD's exit screen is shown.
		if (!menuHUD.exitScreenIsOn)
        {
			if (gameObject.tag == "menuStart")
            {
				Application.LoadLevel("Main");
			}
			else if (gameObject.tag == "settings")
            {
				Application.LoadLevel("Settings");
			}
			else if (gameObject.tag == "menuAchieve")
            {
				Application.LoadLevel ("Achievements");
			}
			else if (gameObject.tag == "menuLeader")
            {
				Application.LoadLevel ("Leaderboard");
			}
			else if (gameObject.tag == "menuStory")
            {
				Application.LoadLevel ("Story");
			}
		}
	}
}

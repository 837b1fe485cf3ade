/*
 * Handles settings buttons by tag. Taps save the sound and vibrate choices to PlayerPrefs and
 * raise the matching SettingsHUD change flag, or load the Menu or About scenes. Only the object
 * tagged "aboutBtn" also pulses its scale, growing for 30 frames and then shrinking for 30.
 */
using UnityEngine;

public class soundOnOff : MonoBehaviour {
	
	public int zoomCount1;
	public int zoomCount2;
	public float zoomAmount1;
	public float zoomAmount2;
	public bool zoom;
	
	void Start () 
	{
		zoom = true;
		zoomCount1 = 0;
		zoomCount2 = 0;
		zoomAmount1 = 0.01f;
		zoomAmount2 = 0.01f;
	}
	
	void Update () 
	{
		if (gameObject.tag == "aboutBtn") 
		{
			if (zoomCount1 < 30 && zoom) 
			{
				zoomAmount1 += 0.01f;
				// The step starts at 0.01 and grows by 0.01 before use, so scale climbs from 1.22
				// to 1.51; the shrink phase then runs from 1.48 down to 1.19.
				transform.localScale = new Vector3(1.2f + zoomAmount1, 1.2f + zoomAmount1, 1);
				zoomCount1++;
			}
			
			else if (zoomCount1 >= 30 && zoom)
			{
				zoomCount2 = 0;
				zoomAmount2 = 0.01f;
				zoom = false;
			}
			
			if (zoomCount2 < 30 && !zoom) 
			{
				zoomAmount2 += 0.01f;
				transform.localScale = new Vector3(1.5f - zoomAmount2, 1.5f - zoomAmount2, 1);
				zoomCount2++;
			}	
			
			else if (zoomCount2 >= 30 && !zoom)
			{
				zoomCount1 = 0;
				zoomAmount1 = 0.01f;
				zoom = true;
			}
		}
	}
	
	void OnMouseDown()
	{
		if (gameObject.tag == "soundOn") 
		{
			// Stored as the string "ON" or "OFF" under the key "SOUND", so readers must compare
			// strings, not read a bool or int.
			PlayerPrefs.SetString("SOUND", "ON");
			// The flag is raised only after the new value is written, so code reacting to it finds
			// the updated preference.
			SettingsHUD.isSoundChanged = true;
		}
		
		else if (gameObject.tag == "soundOff") 
		{
			PlayerPrefs.SetString("SOUND", "OFF");
			SettingsHUD.isSoundChanged = true;
		}
		
		else if (gameObject.tag == "backBtn")
		{
			Application.LoadLevel("Menu");
		}
		
		else if (gameObject.tag == "vibrateOn")
		{
			PlayerPrefs.SetString("VIBRATE", "ON");
			SettingsHUD.isVibrateChanged = true;
		}
		
		else if (gameObject.tag == "vibrateOff")
		{
			PlayerPrefs.SetString("VIBRATE", "OFF");
			SettingsHUD.isVibrateChanged = true;
		}
		
		else if (gameObject.tag == "aboutBtn" )
		{
			Application.LoadLevel("About");
		}
	}
}

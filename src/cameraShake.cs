/*
 * Drives the camera from shared GameController flags each frame. When the game has ended with
 * shake requested, it vibrates if enabled and jitters the camera with fading intensity. When a
 * move is requested, it slides the camera right, setting gameStart on the way.
 */
using UnityEngine;

public class cameraShake : MonoBehaviour {

	public static bool cameraMotion = false;

	private Vector3 originPosition;
	private Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	public bool shake = true;

	void Update () 
	{
		if (GameController.gameEnd && shake && GameController.shakeCamera)
		{
			// Cleared first so Shake runs only once for this component.
			shake = false;
			Shake ();
		}
		
		if (shake_intensity > 0)
		{
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range (-shake_intensity,shake_intensity) * .2f,
				originRotation.y + Random.Range (-shake_intensity,shake_intensity) * .2f,
				originRotation.z + Random.Range (-shake_intensity,shake_intensity) * .2f,
				originRotation.w + Random.Range (-shake_intensity,shake_intensity) * .2f);
			// Starting at 0.1 and losing 0.001 per frame, the jitter lasts about 100 frames.
			shake_intensity -= shake_decay;
		}

		if (GameController.moveCamera)
		{
			GameController.moveCamera = false;
			cameraMotion = true;
		}
		if (cameraMotion)
		{
			// The step at the end of this block still runs on the frame that motion stops, so the
			// camera ends slightly past -0.5.
			if(transform.position.x >= -0.5)
			{
				cameraMotion = false;
			}
			if(transform.position.x >= -5)
			{
				GameController.gameStart = true;
			}
			transform.position = (new Vector3 (transform.position.x + 0.11f, transform.position.y, transform.position.z));
		}
	}
	
	void Shake(){
		if ( PlayerPrefs.GetString ("VIBRATE") == "ON" )
		{
			Handheld.Vibrate();
		}
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .1f;
		shake_decay = 0.001f;
	}
}

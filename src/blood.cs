using UnityEngine;

/// <summary>
/// Class <c>blood</c> represents the blood animation from the bird bumping a blue angel.
/// </summary>
public class blood : MonoBehaviour {

	/// <summary>
	/// Set as a lifetime in seconds; Start turns it into an end time, e.g. 0.5 set at 3.0 s ends at
	/// 3.5 s.
	/// </summary>
	public float nextUsage;
	public float opacity;
	public float opacityChange;
	public float scale;
	public float scaleChange;

	//Method initialize the blood animation.
	void Start () {
		//get the end time of animation.
		nextUsage = Time.time + nextUsage;
	}
	
	//Method performs actions per frame.
	void Update () {
		//once the animation time has passed.
		if (Time.time > nextUsage) {
			//destroy the sprite.
			Destroy(this.gameObject);
		}
	}
}

using UnityEngine;

/// <summary>
/// Class <c>birdAnim</c> represents the the winner bird animation.
/// </summary>
public class birdAnim : MonoBehaviour {

	public SpriteRenderer sprite;
	/// <summary>
	/// Needs at least 90 entries, with one shown per rendered frame, so the duration follows the
	/// frame rate.
	/// </summary>
	public Sprite[] sprites;
	/// <summary>
	/// Static, so every instance shares it, and each Start resets it.
	/// </summary>
	public static int count;

	//Method initializes the bird animation.
	void Start () {
		//get the sprite renderer.
		sprite = GetComponent<SpriteRenderer> ();
		//initialize count to 0.
		count = 0;

	}
	
	//Method preforms actions per frame.
	void Update () {
		//while count is less than length of sprite index animation i = 0 to n
		if (count < 90) {
			//sprite the item change the sprite.
			sprite.sprite = sprites[count];
			count++;
		} else {
			//else destroy the gameobject.
			Destroy(this.gameObject);
		}
	}
}

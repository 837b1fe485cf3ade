/*
 * Plays a five-frame story slideshow. The back button and first frame appear at start. Every two
 * seconds the previous frame is found by tag and destroyed, then the next frame is created, with
 * the start button added alongside the last one.
 */
using UnityEngine;

public class playStoryClip : MonoBehaviour {
	
	public GameObject clip;
	public GameObject frame1;
	public GameObject frame2;
	public GameObject frame3;
	public GameObject frame4;
	public GameObject frame5;
	public GameObject backBtn;
	public GameObject startBtn;

	private int count;
	private float nextUsage;

	// Use this for initialization
	void Start () {

		Instantiate (backBtn, new Vector3(-2.7f, -3.7f, 0f), Quaternion.identity);
		nextUsage = Time.time + 2f;
		count = 1;
		Instantiate (frame1, new Vector3(0f, 1f, 0f), Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
		// count starts at 1, so the first tick only advances it, and frame2 appears after about
		// four seconds, not two.
		if (nextUsage < Time.time)	{
			if(count == 2){
				Destroy(GameObject.FindGameObjectWithTag("frame1"));
				Instantiate (frame2, new Vector3(0f, 1f, 0f), Quaternion.identity);
				count ++;
			}
			else if (count == 3){
				Destroy(GameObject.FindGameObjectWithTag("frame2"));
				Instantiate (frame3, new Vector3(0f, 1f, 0f), Quaternion.identity);
				count ++;
			}
			else if (count == 4){
				Destroy(GameObject.FindGameObjectWithTag("frame3"));
				Instantiate (frame4, new Vector3(0f, 1f, 0f), Quaternion.identity);
				count++;
			}
			else if (count == 5){
				Destroy(GameObject.FindGameObjectWithTag("frame4"));
				Instantiate (frame5, new Vector3(0f, 1f, 0f), Quaternion.identity);
				Instantiate (startBtn, new Vector3(0f, -2.5f, 0f), Quaternion.identity);
				count++;
			}
			else {
			count ++;
			}
			// Adding to the previous deadline rather than to Time.time keeps the ticks on a fixed
			// two-second grid.
			nextUsage = nextUsage + 2;
		}
	}


}

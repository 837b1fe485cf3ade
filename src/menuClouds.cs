/*
 * Scrolls two clouds left by 0.01 units per frame at fixed heights and wraps each one back to x
 * 5.7 once it passes -4.5.
 */
using UnityEngine;

public class menuClouds : MonoBehaviour {
	
	public GameObject cloud1;
	public GameObject cloud2;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Y and z are set again every frame, so a vertical move made anywhere else is overwritten.
		cloud1.transform.position = new Vector3(cloud1.transform.position.x - 0.01f, 10.2f, 0);
		cloud2.transform.position = new Vector3(cloud2.transform.position.x - 0.01f, 9.5f, 0);
		
		if (cloud1.transform.position.x < -4.5f)
			cloud1.transform.position = new Vector3(5.7f, 10.2f, 0);
		
		if (cloud2.transform.position.x < -4.5f)
			cloud2.transform.position = new Vector3(5.7f, 9.5f, 0);
	}
}

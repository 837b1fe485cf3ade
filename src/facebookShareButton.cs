/*
 * Pulses the object's scale in a loop: 30 frames growing, then 30 frames shrinking. The zoom flag
 * picks the phase, and the end of each phase resets the other phase's counter and step.
 */
using UnityEngine;

public class facebookShareButton : MonoBehaviour {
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
		zoomAmount1 = 0.0005f;
		zoomAmount2 = 0.0005f;
	}
	
	void Update () 
	{
		 if(zoomCount1 < 30 && zoom) 
		 {
			zoomAmount1 += 0.0005f;
			// The step starts at 0.0005 and grows by 0.0005 before use, so scale runs from 0.086
			// up to 0.1005; the shrink phase then goes from 0.099 down to 0.0845.
			transform.localScale = new Vector3(0.085f + zoomAmount1, 0.085f + zoomAmount1, 1);
			zoomCount1++;
		 }
		
		 else if (zoomCount1 >= 30 && zoom)
		 {
			zoomCount2 = 0;
			zoomAmount2 = 0.0005f;
			zoom = false;
		 }
			
		// This check runs after the grow branch, so the frame that sets zoom to false already
		// takes the first shrink step.
		if(zoomCount2 < 30 && !zoom) 
		{
			zoomAmount2 += 0.0005f;
			transform.localScale = new Vector3(0.1f - zoomAmount2, 0.1f - zoomAmount2, 1);
			zoomCount2++;
		}	
			
		else if (zoomCount2 >= 30 && !zoom)
		{
			zoomCount1 = 0;
			zoomAmount1 = 0.0005f;
			zoom = true;
		}
	}
}

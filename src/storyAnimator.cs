using UnityEngine;

public class storyAnimator : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Empty hook with no per-step work; the component has no behaviour.
	/// </summary>
	void FixedUpdate()
	{
		
	}
}

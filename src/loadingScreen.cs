using UnityEngine;

public class loadingScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Kept across scene loads so that it stays on screen while the next level loads.
	/// </summary>
	void Awake() 
	{
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Destroys itself on the first frame in which no level is loading.
		if (Application.isLoadingLevel)
		{
		}
			else
		{
			Destroy(gameObject);
		}
	}
}

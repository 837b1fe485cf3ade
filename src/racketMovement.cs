/*
 * Start and Update are both empty, so attaching this component adds no behavior.
 */
using UnityEngine;

public class racketMovement : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{

	}	
}

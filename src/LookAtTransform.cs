/*
 * Turns this object each frame to face Target's position, so Target must be assigned.
 */
using UnityEngine;

public class LookAtTransform : MonoBehaviour 
{
	public Transform Target; 
	
	void Update () 
	{
		transform.LookAt(Target.transform.position);
	}
}

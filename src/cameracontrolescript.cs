/*
 * Keeps the camera at a fixed world offset from Target, lift up and distance along Z, facing
 * Target every frame.
 */
using UnityEngine;

public class cameracontrolescript : MonoBehaviour 
{
	public Transform Target;
	public float distance = 10;
	public float lift = 1.5f;

	void Update () 
	{
		transform.position = Target.position + new Vector3(0, lift,distance); 
		transform.LookAt(Target);
	}
}

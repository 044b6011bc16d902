/*
 * Spawns missile at this transform once per Fire1 press.
 */
using UnityEngine;

public class misLaunch : MonoBehaviour 
{
	public Rigidbody missile;
	
	void Update () 
	{
		if (Input.GetButtonDown("Fire1"))
		{
			Instantiate(missile, transform.position, transform.rotation);
		}
	}
}

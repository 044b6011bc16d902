/*
 * Destroys its own game object once a collider tagged missile leaves its trigger volume.
 */
using UnityEngine;

public class mis_radius : MonoBehaviour {

	public Rigidbody missileBody;
	
	public void OnTriggerExit(Collider trigger){
		
		if(trigger.tag=="missile")
			Destroy(gameObject);
	}	
}

/*
 * When a collider tagged Player Hit enters, destroys Player, spawns a new copy at playerspawn and
 * points the main camera's follow script at it.
 */
using UnityEngine;

public class propCollider : MonoBehaviour 
{
	public GameObject Player;
	public Transform playerspawn;
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player Hit")
		{
		Destroy(Player.gameObject); 
		GameObject clone = (GameObject)Instantiate(Player, playerspawn.position, playerspawn.rotation);  
		// Keeping the clone in Player lets the next hit destroy the current copy.
		Player = clone;
		cameracontrolescript cam = Camera.main.GetComponent<cameracontrolescript>();
		cam.Target = clone.transform;
		}
	}
}

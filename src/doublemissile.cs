/*
 * Launches missiles when an ammo-tagged collider enters: spawn_missile places one at each hole,
 * then two more spawn at this object's own position. Start ends with this object at missileholeR's
 * position, because the second assignment replaces the first.
 */
using UnityEngine;

public class doublemissile : MonoBehaviour 
{
	public Transform missileR; 
	public Transform missileL;
	public Transform missileholeR;
	public Transform missileholeL; 
	bool attach = true; 
	public float Timer;
	public object spawnpoint1;
	public object spawnpoint2;
	
	public void Awake ()
	{
		// Timer starts five seconds after Awake, and OnTriggerExit sets it to zero when a Player
		// leaves.
		Timer = Time.time + 5;
	}
	
	public void spawn_missile ()
	{
		Instantiate(missileR, missileholeR.transform.position, missileholeR.transform.rotation);
		Instantiate(missileL, missileholeL.transform.position, missileholeL.transform.rotation); 
	}
	
	public void Start()
	{ 
		transform.position = missileholeL.transform.position;
		transform.position = missileholeR.transform.position;
	}
	
	public void OnTriggerEnter (Collider other) 
	{
		if (other.tag == "ammo" )
		{
			 spawn_missile();
			 // Each ammo hit thus yields four missiles: two at the holes and two here.
			 Instantiate(missileR, transform.position, transform.rotation); 
			 Instantiate(missileL, transform.position, transform.rotation);   
		}
	} 
	
	public void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player" )
			Timer = 0;
	}
	
}

using UnityEngine;
using System.Collections; 

public class Projectile_cannon : MonoBehaviour 
{
	public float Myspeed = 100;
	public float MyRange = 10; 
	public ParticleSystem blastPS;
	public float TheFirstDamage = 5; 
	public ParticleSystem bulletdust; 
	
	private float myDist = 0;
	
	IEnumerator Start ()
	{
		bulletdust.Play();
		// Lifetime is capped at 3 seconds whether or not it hits.
		yield return new WaitForSeconds (3);
		
   		Destroy(gameObject);
	}
	
	void Update ()
	{
		// Moves along its own facing at Myspeed units per second.
		transform.Translate(Vector3.forward * Time.deltaTime * Myspeed);
	}
	
	 
	IEnumerator OnTriggerEnter (Collider turretCol)
	{
    	if (turretCol.tag == "targets")
    	{ 
    		blastPS.Play();
    		
            // Damage goes to the collider's rigidbody. The projectile then stops and lingers one
            // second so the blast can play.
            turretCol.rigidbody.SendMessage("ApplyTurretDamage", TheFirstDamage, SendMessageOptions.DontRequireReceiver);
            Myspeed = 0;
                    
                    yield return new WaitForSeconds (1); 
           		Destroy(gameObject);
    	}
	}
}

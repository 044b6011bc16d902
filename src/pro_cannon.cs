/*
 * Moves a cannon shell along its local right axis at Myspeed and destroys it three seconds after
 * Start. On hitting a Player it plays its sound and blast, sends ApplyTurretDamage with
 * TheFirstDamage to the player's rigidbody, then after two seconds destroys missilebody and
 * itself.
 */
using UnityEngine;
using System.Collections;

public class pro_cannon : MonoBehaviour 
{
	 
		public float Myspeed = 10;
		public float MyRange = 10; 
		public ParticleSystem blastPS;
		public float TheFirstDamage = 5; 
		public ParticleSystem missileSmoke; 
		public GameObject missilebody; 
		
		private float myDist = 0;
		
		IEnumerator Start ()
		{
			yield return new WaitForSeconds (3);
		
   			Destroy(gameObject);
		}
		
		void Update ()
		{
			// Translate works in local space by default, so the shell follows the rotation it was
			// spawned with.
			transform.Translate(Vector3.right * Time.deltaTime * Myspeed);
		}
		
		 
		IEnumerator OnTriggerEnter (Collider playerCol)
		{
    		if (playerCol.tag == "Player")
    		{ 
    			audio.Play(); 
    		blastPS.Play();
    					playerCol.rigidbody.SendMessage("ApplyTurretDamage", TheFirstDamage, SendMessageOptions.DontRequireReceiver);
                    	
         yield return new WaitForSeconds (2);
           
           Destroy(missilebody.gameObject);
               Destroy(gameObject);
    		}
		}
}

/*
 * Sends ApplyDamage with TheDamage to the rigidbody of any bullets-tagged collider entering this
 * trigger; a missing receiver raises no error.
 */
using UnityEngine;

public class adamage : MonoBehaviour 
{
	 public float TheDamage = 20;
	
	 void OnTriggerEnter (Collider other )
	 {
	 	 if (other.tag == "bullets"  )
		 	{
				 Debug.Log ("we hit something"); 
				 other.rigidbody.SendMessage("ApplyDamage", TheDamage, SendMessageOptions.DontRequireReceiver);
			}
	 }

}

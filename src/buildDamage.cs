/*
 * Sends ApplyDamage with TheSecondDamage to the rigidbody of any Player-tagged collider entering
 * this trigger.
 */
using UnityEngine;

public class buildDamage : MonoBehaviour 
{
	public float TheSecondDamage = 100;
	
	void OnTriggerEnter (Collider co)
	{
		if (co.tag == "Player")
		co.rigidbody.SendMessage("ApplyDamage", TheSecondDamage, SendMessageOptions.DontRequireReceiver);
	}
}

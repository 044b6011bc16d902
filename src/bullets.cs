/*
 * Drives a bullet along world Z at bulletspeed and, on touching a bullets-tagged collider, sends
 * it ApplyDamage and destroys itself.
 */
using UnityEngine;

public class bullets : MonoBehaviour 
{
	public float bulletspeed = 500;
	public float TheDamage = 10;
	
	void Update ()
	{
		// Only Z is overwritten each frame, so X and Y velocity from physics are kept.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, bulletspeed);
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "bullets")
		{
			Debug.Log ("we hit something");
			other.rigidbody.SendMessage("ApplyDamage", TheDamage, SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}

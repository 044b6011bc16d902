/*
 * Steers a missile toward the nearest object tagged targets and damages what it hits. Start plays
 * the sound, caches the rigidbody, launches Fire and destroys the missile after 2.5 seconds. Fire
 * waits fuseDelay, then picks a target by comparing squared distances. FixedUpdate steers only
 * once that target is set, so until then the missile flies without steering.
 */
using UnityEngine;
using System.Collections;

public class Homming : MonoBehaviour 
{
	public float fuseDelay;
	public float turn;
	public ParticleSystem smokePrefab;
	public GameObject missileMod;
	
	private Transform target;
	public Rigidbody HommingMissile; 
	public float missilevelocity = 300;
	public float TheDamageThree = 10; 
	public ParticleSystem Explosion; 
	
	IEnumerator Start () 
	{
		audio.Play(); 
		HommingMissile = transform.rigidbody;
        StartCoroutine(Fire());
        yield return new WaitForSeconds(2.5f);
        Destroy(HommingMissile.gameObject);
	}
	
	IEnumerator Fire() 
	{
        yield return new WaitForSeconds(fuseDelay);

        // Starting at infinity lets the first target win the first comparison; if nothing carries
        // the tag, target stays null and FixedUpdate never steers.
        float distance = Mathf.Infinity;
        var targets = GameObject.FindGameObjectsWithTag("targets");

        for (int i = 0; i < targets.Length; i++)
        {
            var diff = (targets[i].transform.position - transform.position).sqrMagnitude;

            if (diff < distance)
            {
            	distance = diff;
            	target = targets[i].transform;
            }
        }
	}
	
	void FixedUpdate ()
	{
		if (target != null && HommingMissile != null)
		{
			HommingMissile.velocity = transform.forward * missilevelocity;
			Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position);
			// RotateTowards caps each physics step's turn at turn degrees, so a turn of 5 allows
			// at most 5 degrees per FixedUpdate.
			HommingMissile.MoveRotation(Quaternion.RotateTowards(transform.rotation, targetRotation, turn));
		}
	}
	
	 void OnTriggerEnter (Collider other)
	 {
	 	 // Only colliders tagged targets are damaged and end the missile early; the missile keeps
	 	 // flying through any other trigger contact.
	 	 if (other.gameObject.tag == "targets" )
		 	 {
					other.gameObject.SendMessage("ApplyDamage", TheDamageThree, SendMessageOptions.DontRequireReceiver);
					Destroy(gameObject);
			}
	 }
}

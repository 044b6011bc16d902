/*
 * Plays a start effect, and when a Player enters, plays its sound and particles and waits one
 * second before destroying itself so they can run.
 */
using UnityEngine;
using System.Collections;

public class checkpoint : MonoBehaviour 
{
	public ParticleSystem checkparticle; 
	public ParticleSystem particlestart;
	void Start ()
	{
		particlestart.Play();
	}
	
	IEnumerator OnTriggerEnter (Collider check)
	{
		 if (check.tag == "Player")
		 {
			 	audio.Play(); 
			 	checkparticle.Play();
			 	 
			 	yield return new WaitForSeconds(1);
			 	Destroy(gameObject);
		 }
	}
}

/*
 * Adds 10 to score.currentscore when a Player enters, plays its sound and removes itself one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class coin : MonoBehaviour 
{
	IEnumerator OnTriggerEnter (Collider info)
	{
		if (info.tag == "Player")
		{
			score.currentscore += 10;
			
			audio.Play(); 
			
			yield return new WaitForSeconds(1);
			Destroy(gameObject);
		}
	}
}

/*
 * Holds enemy health that ApplyDamage and ApplyTurretDamage lower, each also playing the shield
 * effect and sound. Update watches for zero health; dead() then plays the death sound and smoke
 * and destroys turret's object half a second later.
 */
using UnityEngine;
using System.Collections;

public class enemyhealth : MonoBehaviour 
{
	public float Health = 100;
	public float StartHealth;
	public ParticleSystem burstsmoke; 
	public Rigidbody turret;
	public ParticleSystem shield;
	public ParticleSystem outershield; 
	
	void Awake ()
	{
		// StartHealth records the undamaged value before any hit arrives.
		StartHealth = Health;
	}

	void Update ()
	{ 
		outershield.Play();
		
		// At or below zero: both counters change once and dead() starts, then Update stops.
		if (Health <= 0)
		{
			asteroidscore.asteroid -= 1;
			score.currentscore += 10;
			StartCoroutine(dead());
			enabled = false;
		}
	}
	
	IEnumerator dead ()
	{
		audio.Play(); 
		burstsmoke.Play();
		yield return new WaitForSeconds(0.5f);
		Destroy(turret.gameObject);
	}
	
	public void ApplyDamage (float TheDamageThree)
	{
		shield.Play(); 
		audio.Play();
		Health -= TheDamageThree;
	}
	
	public void ApplyTurretDamage(float TheFirstDamage)
	{
		 shield.Play();
		 audio.Play(); 
		 Health -= TheFirstDamage; 
	}
}

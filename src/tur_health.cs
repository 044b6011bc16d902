/*
 * Holds turret health lowered by ApplyDamage and ApplyTurretDamage, each also playing the sound
 * and the shield effect. Once health reaches zero, dead() plays the smoke and destroys turret's
 * object after one second.
 */
using UnityEngine;
using System.Collections;

public class tur_health : MonoBehaviour 
{
	public float Health = 100; 
	public float StartHealth;  
	public ParticleSystem burstsmoke;
	public Rigidbody turret;
	public ParticleSystem shield;  
	
	public void Awake ()
	{
		// StartHealth records the undamaged value before any hit arrives.
		StartHealth = Health; 
	}
	
	public void Update () 
	{
		// At or below zero: 10 score once and dead() starts, then Update stops.
		if (Health <= 0)
		{
			StartCoroutine(dead());
			GameMaster.currentscore += 10;
			enabled = false;
		}
	}
	
	public IEnumerator dead()
	{
		burstsmoke.Play();
	
		yield return new WaitForSeconds(1); 
           
           Destroy(turret.gameObject);
	}
	
	public void ApplyDamage(float TheDamageThree)
	{
		audio.Play();
		shield.Play();
		Health -= TheDamageThree;
	}
	
	public void ApplyTurretDamage(float TheFirstDamage)
	{
		audio.Play();
		 shield.Play();
		  Health -= TheFirstDamage; 
	}
}

/*
 * Keeps the player's health in a static field shared by all instances. Three damage methods,
 * called by name as AIscript does with ApplyDamage, lower it and play the blast effect. OnGUI
 * shrinks a bar texture to match. Once health reaches 0, Update starts Dead, which zeroes
 * clockscript.starttime and score.currentscore, plays burst and loads level select after two
 * seconds.
 */
using UnityEngine;
using System.Collections;


public class playerhealthL7 : MonoBehaviour {

	public static float health = 1000;
	public int maxhealth;
	
	public GUITexture healthGUI;
	private float healthGUIwidth;
	
	public ParticleSystem blast;
	public ParticleSystem burst; 
	
	public playerhealthL7(){
		maxhealth = 1000;
	}		
	
	public void Start () {
		// The full width is cached once so each GUI pass can size the bar from it rather than from
		// its already shrunk width.
		healthGUIwidth = healthGUI.pixelInset.width;
	}
	
	public void OnGUI () {
		// Clamp01 keeps the ratio between 0 and 1. For example, health 250 of 1000 gives 0.25, a
		// bar a quarter of its full width, and negative health gives an empty bar.
		float ratio = Mathf.Clamp01(health/maxhealth);
		
		float newMax = healthGUI.pixelInset.xMin + (healthGUIwidth * ratio);

		var inset = healthGUI.pixelInset;
		inset.xMax = newMax;
		healthGUI.pixelInset = inset;
	}
	
	public void Update() {
		
		if(health <= 0) StartCoroutine(Dead());
	}
	
	
	public void ApplyTurretDamage(float TheFirstDamage){
		blast.Play();
		health -= TheFirstDamage;
		
	}
	public void ApplyDamage (float TheSecondDamage) {
		blast.Play();
		health -= TheSecondDamage;
		
	}
	
	public void  ApplyDamageFour(float TheDamageFour){
		blast.Play();
		health -= TheDamageFour;
		
	}
	
	public IEnumerator Dead(){
		
		clockscript.starttime=0;
		score.currentscore=0;
		burst.Play();
		yield return new WaitForSeconds (2);
		Application.LoadLevel("level select");
	}	
}

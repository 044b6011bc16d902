/*
 * Keeps the player's health in a static field shared by all instances. Three damage methods,
 * called by name, lower it and play blast. OnGUI shrinks a bar texture in proportion to health out
 * of maxhealth. Once health reaches 0, Update starts Dead, which waits two seconds and resets the
 * static health of the player and bosshealthl9 before reloading level 9.
 */
using UnityEngine;
using System.Collections;

public class playerhealthl9 : MonoBehaviour {
	
	public static float health = 1000;
	public int maxhealth;
	
	public GUITexture healthGUI;
	private float healthGUIwidth;
	
	public ParticleSystem blast;
	
	public playerhealthl9(){
		maxhealth = 1000;
	}		
	
	public void Start () {
		healthGUIwidth = healthGUI.pixelInset.width;
	}
	
	public void OnGUI () {
		// For example, health 500 of 1000 gives 0.5, so xMax sits half the cached width right of
		// xMin.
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
		
		yield return new WaitForSeconds (2);
		// Static fields survive LoadLevel, so both must be restored first. Otherwise the reloaded
		// level would start with the player's health still at or below 0.
		bosshealthl9.health =2000;
		health=1000;
		Application.LoadLevel("level 9");
	}	
}

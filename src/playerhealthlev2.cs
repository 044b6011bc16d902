/*
 * Keeps the player's health in a static field and shows it as a bar texture scaled to health out
 * of maxhealth. ApplyTurretDamage and ApplyDamage lower it without effects. When health reaches 0,
 * Dead immediately zeroes the clock and score, restores health to 1000 and reloads level 2.
 */
using UnityEngine;

public class playerhealthlev2 : MonoBehaviour {

	public static float health = 1000;
	public int maxhealth;
	
	public GUITexture healthGUI;
	private float healthGUIwidth;
	
	public playerhealthlev2(){
		maxhealth = 1000;
	}		
	
	public void Start () {
		healthGUIwidth = healthGUI.pixelInset.width;
	}
	
	public void OnGUI () {
		// Clamp01 limits the bar to between empty and full, e.g. health 750 gives three quarters
		// of the cached width.
		float ratio = Mathf.Clamp01(health/maxhealth);
		
		float newMax = healthGUI.pixelInset.xMin + (healthGUIwidth * ratio);

		var inset = healthGUI.pixelInset;
		inset.xMax = newMax;
		healthGUI.pixelInset = inset;
	}
	
	public void Update() {
		
		if(health <= 0) Dead();
	}
	
	
	public void ApplyTurretDamage(float TheFirstDamage){health -= TheFirstDamage;}

	public void ApplyDamage (float TheSecondDamage) {health -= TheSecondDamage;}

	public void Dead(){
		
		clockscript.starttime=0;
		score.currentscore=0;
		// Health is static and outlives the scene load, so it is refilled here before level 2
		// reloads.
		health = 1000;
		Application.LoadLevel("level 2");	
	}	
}

/*
 * Tracks player health in a static field shared by every instance, draws it as a shrinking bar and
 * ends the run at zero. The three damage methods each subtract their amount. Update calls Dead
 * while health is at or below zero, which resets clockscript.starttime and the score and loads the
 * level select scene.
 */
using UnityEngine;

public class playerhealthball : MonoBehaviour 
{
	public int maxhealth = 1000;
	static public float health = 1000; 
	public GUITexture healthGUI;
	public ParticleSystem blast; 
    public ParticleSystem shield;
	
	private float healthGUIwidth;
	
	
	public void Start ()
	{
		// The full width is recorded once, so later frames scale from it rather than from the
		// already shortened inset.
		healthGUIwidth = healthGUI.pixelInset.width;
	}
	
	public void OnGUI ()
	{
		float ratio = Mathf.Clamp01(health / maxhealth);
    	// Bar width scales with the clamped ratio: health 250 of maxhealth 1000 gives 0.25, so the
    	// bar is a quarter of its starting width.
    	float newX = healthGUI.pixelInset.xMin + healthGUIwidth * ratio;
    	
    	Rect inset = healthGUI.pixelInset;
   		inset.xMax = newX;
   		healthGUI.pixelInset = inset;
	}
	
	public void Update ()
	{
		if (health <= 0)
		{ 
			Dead(); 
		}
	}
	
	public void ApplyTurretDamage(float TheFirstDamage)
	{
		health -= TheFirstDamage;
	}
	
	public void ApplyDamage (float TheSecondDamage)
	{
		health -= TheSecondDamage;
	}
	
	public void ApplyDamageFour (float TheDamageFour)
	{
		health -= TheDamageFour; 
	}
	
	public void Dead ()
	{
			blast.Play(); 
			
			clockscript.starttime = 0;
			score.currentscore = 0; 
			Application.LoadLevel("level select");  
	}
	
}

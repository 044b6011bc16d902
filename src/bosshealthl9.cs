using UnityEngine;

public class bosshealthl9 : MonoBehaviour {

	/// <summary>
	/// Static, so the level 9 boss's health is shared; playerhealthl9 restores it to 2000.
	/// </summary>
	public static float health = 2000;
	
	public void ApplyDamage (float TheDamageThree)
	{
		health -= TheDamageThree;
	}
	
	public void ApplyTurretDamage (float TheFirstDamage)
	{
		health -= TheFirstDamage;
	}
}

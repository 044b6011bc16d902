/*
 * Tracks a health value that ApplyTurretDamage lowers; Start copies health into starthealth as the
 * undamaged reference.
 */
using UnityEngine;

public class PlaHeaNU : MonoBehaviour 
{
	 
	public float health = 100;
	public float starthealth = 100; 
	
	public void Start()
	{
		starthealth = health; 
	} 
	
	public void ApplyTurretDamage (float TurretDamage)
	{
		health -= TurretDamage; 
	}
}

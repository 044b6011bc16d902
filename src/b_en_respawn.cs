/*
 * Spawns a copy of enemy at this transform whenever Timer passes, then sets Timer 15 seconds
 * ahead.
 */
using UnityEngine;

public class b_en_respawn : MonoBehaviour 
{
	public Transform enemy;
	public float Timer;
	
	public void Awake ()
	{
	}
	
	public void Update ()
	{
		if (Timer < Time.time)
		{
		Instantiate(enemy, transform.position, transform.rotation); 
		Timer = Time.time + 15;
		}
	}
}

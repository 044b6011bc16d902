/*
 * On click, instantiates the missile prefab twice, once at each launch point's position and
 * rotation, so each press fires a pair.
 */
using UnityEngine;

public class missilebuttonlaunch : MonoBehaviour {
	
	public Rigidbody missile;
	public GameObject missilelaunch1;
	public GameObject missilelaunch2;
	
	public void Start () {
	
	}
	
	public void OnMouseDown()
	{
		Instantiate(missile, missilelaunch1.transform.position, missilelaunch1.transform.rotation); 
		Instantiate(missile, missilelaunch2.transform.position, missilelaunch2.transform.rotation);
	}
}

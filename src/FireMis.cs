/*
 * Spawns a copy of missile at this object's position and rotation for every touch that begins on
 * the GUI texture of the object found as Mis_launch.
 */
using UnityEngine;

public class FireMis  : MonoBehaviour {
	
	public Rigidbody missile;
	public GUITexture missilebutton;
	
	public void Awake(){
		
		// Awake replaces any button assigned in the Inspector with the texture from Mis_launch.
		missilebutton = GameObject.Find("Mis_launch").guiTexture;
	}
	
	public void Update(){
		
		foreach(Touch touch in Input.touches)
		if (touch.phase == TouchPhase.Began && missilebutton.HitTest( touch.position )){

			Debug.Log("we pressed something");

			Instantiate(missile, transform.position, transform.rotation);			
		}
	}
	
}

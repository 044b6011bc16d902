/*
 * On click, plays this object's audio clip and loads the level select scene.
 */
using UnityEngine;

public class menubutton : MonoBehaviour {

	public void OnMouseDown() 
	{ 
		audio.Play();
		Application.LoadLevel("level select");
	}
}

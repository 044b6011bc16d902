/*
 * On click, stores 0 under level9, the key nextlevel8 sets to 1, and loads level select.
 */
using UnityEngine;

public class menulevel9 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		PlayerPrefs.SetInt("level9",0);
		Application.LoadLevel("level select");
	}
	
}

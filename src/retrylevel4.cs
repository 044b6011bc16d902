/*
 * On click, plays sound, sets Time.timeScale back to 1 and reloads level 4. The scale is global,
 * so this undoes a pause.
 */
using UnityEngine;

public class retrylevel4 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		Time.timeScale = 1;
		Application.LoadLevel("level 4");
		
	}
}

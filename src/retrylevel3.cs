/*
 * On click, plays sound, sets Time.timeScale back to 1 and reloads level 3. The scale is global,
 * so this undoes a pause.
 */
using UnityEngine;

public class retrylevel3 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		Time.timeScale = 1;
		Application.LoadLevel("level 3");
		
	}
}

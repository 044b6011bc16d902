using UnityEngine;

public class retrylevel7 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Unfreezes time before reloading level 7.
		Time.timeScale = 1;
		Application.LoadLevel("level 7");
		
	}
}

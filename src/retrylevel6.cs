using UnityEngine;

public class retrylevel6 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Unfreezes time before reloading level 6.
		Time.timeScale = 1;
		Application.LoadLevel("level 6");
		
	}
}

using UnityEngine;

public class retrylevel8 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Unfreezes time before reloading level 8.
		Time.timeScale = 1;
		Application.LoadLevel("level 8");
		
	}
}

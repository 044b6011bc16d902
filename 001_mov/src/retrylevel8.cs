using UnityEngine;

public class retrylevel8 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Sets timeScale to 0, not 1, before reloading level 8.
		Time.timeScale = 0;
		Application.LoadLevel("level 8");
		
	}
}

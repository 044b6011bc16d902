using UnityEngine;

public class retrylevel6 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Sets timeScale to 0, not 1, before reloading level 6.
		Time.timeScale = 0;
		Application.LoadLevel("level 6");
		
	}
}

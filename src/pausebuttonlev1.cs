using UnityEngine;

public class pausebuttonlev1 : MonoBehaviour {

	public GameObject retry;
	public GameObject menu;
	public GameObject cross;
	
	public void OnMouseDown() 
	{
		audio.Play();
		// Freezes scaled time, then slides retry, menu and close buttons to x 0.5 on screen.
		Time.timeScale = 0;
		
		// retry button coords
		var resume = retry.transform;
		var resumePosition = resume.position;
		resumePosition.x = 0.5f;
		resume.position = resumePosition;
		
		//menu button coords
		var menuResume = menu.transform;
		var menuPosition = menuResume.position;
		menuPosition.x = 0.5f;
		menuResume.position = menuPosition;
		
		//close button coords
		var closeResume = cross.transform;
		var closePosition = closeResume.position;
		closePosition.x = 0.5f;
		closeResume.position = closePosition;
	}
	
}

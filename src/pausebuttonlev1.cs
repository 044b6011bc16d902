/*
 * On click, plays sound, freezes time and moves the retry, menu and cross objects to x = 0.5,
 * keeping their y and z.
 */
using UnityEngine;

public class pausebuttonlev1 : MonoBehaviour {

	public GameObject retry;
	public GameObject menu;
	public GameObject cross;
	
	public void OnMouseDown() 
	{
		audio.Play();
		Time.timeScale = 0;
		
		// retry button coords
		var retryPosition = retry.transform.position;
		// Transform.position returns a copy, so each edited vector must be assigned back for the
		// move to take effect.
		retryPosition.x = 0.5f;
		retry.transform.position = retryPosition;
		
		//menu button coords
		var menuPosition = menu.transform.position;
		menuPosition.x = 0.5f;
		menu.transform.position = menuPosition;
		
		//close button coords
		var closePosition = cross.transform.position;
		closePosition.x = 0.5f;
		cross.transform.position = closePosition;
	}
	
}

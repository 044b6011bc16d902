using UnityEngine;
using System.Collections;

/// <summary>
/// On click, plays sound, restores normal time, waits one second and reloads level 9.
/// </summary>
public class retry : MonoBehaviour {
	
	public IEnumerator OnMouseDown(){
		audio.Play();
		// Time must run again before the yield, since WaitForSeconds uses scaled time and would
		// not finish at timeScale 0.
		Time.timeScale = 1;
		yield return new WaitForSeconds (1);
		Application.LoadLevel("level 9");
		
	}
}

/*
 * On click, plays sound, adds score.currentscore to finalscore.hw, then saves the level6 unlock
 * flag and loads level select.
 */
using UnityEngine;

public class nexttext5 : MonoBehaviour {

	public void OnMouseDown() 
	{
		audio.Play();
		finalscore.hw += score.currentscore;
		PlayerPrefs.SetInt("level6", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

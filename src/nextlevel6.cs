/*
 * On click, plays sound, adds score.currentscore to finalscore.hw, freezes time, then saves the
 * level7 unlock flag and loads level select.
 */
using UnityEngine;

public class nextlevel6 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		finalscore.hw += score.currentscore;
		Time.timeScale = 0;
		PlayerPrefs.SetInt("level7", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

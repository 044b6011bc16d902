/*
 * On click, plays sound, freezes time, adds score.currentscore to finalscore.hw, then saves the
 * level3 unlock flag and loads level select.
 */
using UnityEngine;

public class nextlevel2 : MonoBehaviour {
	 
	public void OnMouseDown() 
	{ 
		audio.Play();
		Time.timeScale = 0;
		finalscore.hw += score.currentscore;
		PlayerPrefs.SetInt("level3", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

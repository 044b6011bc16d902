/*
 * On click, plays sound, freezes time, adds score.currentscore to finalscore.hw, then saves the
 * level8 unlock flag and loads level select.
 */
using UnityEngine;

public class nextlevel7 : MonoBehaviour {
	
	public void OnMouseDown()
	{
		audio.Play();
		Time.timeScale = 0;
		finalscore.hw += score.currentscore;
		PlayerPrefs.SetInt("level8", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

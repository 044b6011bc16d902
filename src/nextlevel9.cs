/*
 * On click, freezes time, plays sound, then saves the level10 unlock flag and loads level select
 * without adding to finalscore.hw.
 */
using UnityEngine;

public class nextlevel9 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		Time.timeScale = 0;
		audio.Play();
		PlayerPrefs.SetInt("level10", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

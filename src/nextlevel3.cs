/*
 * On click, freezes time, adds score.currentscore to finalscore.hw, then saves the level4 unlock
 * flag and loads level select.
 */
using UnityEngine;

public class nextlevel3 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		Time.timeScale = 0;
		finalscore.hw += score.currentscore;
		PlayerPrefs.SetInt("level4", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

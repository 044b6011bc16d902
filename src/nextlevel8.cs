/*
 * On click, freezes time, plays sound, adds score.currentscore to finalscore.hw, then saves the
 * level9 unlock flag and loads level select.
 */
using UnityEngine;

public class nextlevel8 : MonoBehaviour {

	public void OnMouseDown()
	{
		Time.timeScale = 0;
		audio.Play();
		finalscore.hw += score.currentscore;
		PlayerPrefs.SetInt("level9", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("level select");
	}
}

/*
 * On click, plays sound, then saves the level5 unlock flag. It adds scorebosslev4.currentscore,
 * not score's, to finalscore.hw and loads level select.
 */
using UnityEngine;

public class nextlevel4 : MonoBehaviour {
	
	public void OnMouseDown() 
	{ 
		audio.Play();
		PlayerPrefs.SetInt("level5", 1);
		PlayerPrefs.Save();
		finalscore.hw += scorebosslev4.currentscore;
		Application.LoadLevel("level select");
	}
}

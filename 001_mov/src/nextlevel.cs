using UnityEngine;

public class nextlevel : MonoBehaviour {

	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Unlocks level3 and saves, then adds this run's score to the total.
		PlayerPrefs.SetInt("level3", 1);
		PlayerPrefs.Save();
		finalscore.hw += score.currentscore;
		Application.LoadLevel("level select");
	}
}

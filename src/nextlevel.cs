using UnityEngine;

public class nextlevel : MonoBehaviour {

	
	public void OnMouseDown() 
	{ 
		audio.Play();
		// Unlocks level2 and saves, then adds this run's score to the total.
		PlayerPrefs.SetInt("level2", 1);
		PlayerPrefs.Save();
		finalscore.hw += score.currentscore;
		Application.LoadLevel("level select");
	}
}

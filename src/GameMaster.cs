/*
 * Writes the static currentscore into scoreText on every GUI event, so any code that sets the
 * static field shows up without a reference to this component.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour {
	
	public static int currentscore;
	
	public GUIText scoreText;
	
	public void OnGUI(){
		
		scoreText.text = "score - " + currentscore;
	}
	
	
}

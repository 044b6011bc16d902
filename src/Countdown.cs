/*
 * Lowers Timer by one every frame from 6000 and shows the value in guiCountdown, so it counts
 * frames, not seconds.
 */
using UnityEngine;

public class Countdown : MonoBehaviour {

	public GUIText guiCountdown;
	int Timer = 6000;
	
	public void Awake()
	{
	}
	
	public void Update() 
	{
		Timer--;
			guiCountdown.text = Timer.ToString();
	}
}

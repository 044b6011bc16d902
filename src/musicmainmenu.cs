using UnityEngine;

public class musicmainmenu : MonoBehaviour {

	/// <summary>
	/// Starts the clip again whenever it has stopped.
	/// </summary>
	public void Update () { if (!audio.isPlaying) audio.Play();}
}

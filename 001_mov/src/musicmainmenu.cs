using UnityEngine;

public class musicmainmenu : MonoBehaviour {

	/// <summary>
	/// Calls Play every frame, which restarts the clip each frame.
	/// </summary>
	public void Update () { audio.Play();}
}

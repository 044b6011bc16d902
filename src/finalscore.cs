using UnityEngine;

public class finalscore : MonoBehaviour {

	/// <summary>
	/// Static banked total; each next-level button adds its level's score to it.
	/// </summary>
	public static float hw;
}

using UnityEngine;

public class clockscript : MonoBehaviour {

	/// <summary>
	/// Static start of the level clock; the player-health scripts reset it to 0 on death.
	/// </summary>
	public static float starttime;
}

using UnityEngine;

public class asteroidscore : MonoBehaviour {

	/// <summary>
	/// Static count of asteroids; enemyhealth lowers it by 1 for each one destroyed.
	/// </summary>
	public static int asteroid;
}

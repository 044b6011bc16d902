/*
 * Sets Time.timeScale to 0 when the object starts, freezing scaled time until a script such as
 * retrylevel1 sets it back to 1.
 */
using UnityEngine;

public class musiclevel1 : MonoBehaviour {

	public void Start () 
	{ Time.timeScale = 0;
	}
	public void Update () 
	{
	}
}

/*
 * Plays this object's AudioSource once at start. Nothing here restarts the clip after it ends.
 */
using UnityEngine;

public class musicmainmenu1 : MonoBehaviour {

	public void Start () { audio.Play(); }
	
	public void Update () {}
}

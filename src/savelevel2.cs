/*
 * Queries the stored integer under levelsave2 when the object starts, with 2 as the fallback if
 * the key is absent.
 */
using UnityEngine;

public class savelevel2 : MonoBehaviour {
	
	public void Start () { PlayerPrefs.GetInt("levelsave2",2); }
	public void Update () {}
}

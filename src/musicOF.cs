/*
 * On click, mutes this object's AudioSource by setting its volume to 0. Nothing here raises the
 * volume again.
 */
using UnityEngine;

public class musicOF : MonoBehaviour {

	public void OnMouseDown() { audio.volume = 0;}
}

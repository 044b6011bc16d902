/*
 * On click, swaps this object's GUITexture image to text and quits the application.
 */
using UnityEngine;

public class quitbutton : MonoBehaviour {

	public Texture2D text;
	
	public void OnMouseDown() {
		guiTexture.texture = text;
		Application.Quit();
	}
}

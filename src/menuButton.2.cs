/*
 * Tints this object green under the mouse and blue when the mouse leaves; a click quits if isQuit
 * is set, otherwise loads the scene new style.
 */
using UnityEngine;

public class menuButton : MonoBehaviour 
{
	public bool isQuit;
	
	void OnMouseEnter ()
	{
		renderer.material.color = Color.green; 
	}
	
	void OnMouseExit ()
	{
		renderer.material.color = Color.blue; 
	}
	
	void OnMouseDown ()
	{
		if (isQuit)
			Application.Quit();
		else
			Application.LoadLevel("new style");
	}
}

using UnityEngine;

public class touchstay : MonoBehaviour {

	void Update () {
		foreach (Touch touch in Input.touches)
		{
			// A touch held on this GUITexture sends its point in viewport units, where the GUI elements are placed.
			if ((touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) && guiTexture.HitTest(touch.position))
			{
				SendMessage("OnTouchStay", new Vector3(touch.position.x / Screen.width, touch.position.y / Screen.height, 0));
			}
		}
		}
	}

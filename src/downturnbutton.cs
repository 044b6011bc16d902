using UnityEngine;

public class downturnbutton : MonoBehaviour {

	void OnMouseDown () {
		// One push per click, the same at any frame rate.
		player.rigidbody.AddForce (Vector3.down * speed, ForceMode.Impulse);
		
		}
	public Transform player;
	public float speed = 10;
	}

using UnityEngine;

public class upturnbutton : MonoBehaviour {

	void OnMouseDown () {
		// One push per click, the same at any frame rate.
		player.rigidbody.AddForce (Vector3.up * speed, ForceMode.Impulse);
		
		}
	public Transform player;
	public float speed = 10;
	}

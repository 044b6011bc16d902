using UnityEngine;

public class upturnbutton : MonoBehaviour {

	void OnMouseDown () {
		// Applied once per click, scaled by that frame's deltaTime.
		player.rigidbody.AddForce (Vector3.up * speed * Time.deltaTime);
		
		}
	public Transform player;
	public float speed = 0.0001f;
	}

using UnityEngine;

public class downturnbutton : MonoBehaviour {

	void OnMouseDown () {
		// Applied once per click, scaled by that frame's deltaTime.
		player.rigidbody.AddForce (Vector3.down * speed * Time.deltaTime);
		
		}
	public Transform player;
	public float speed = 0.0001f;
	}

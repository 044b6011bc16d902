/*
 * Eases a knob sideways toward the last touched x, keeping its starting y and z.
 */
using UnityEngine;

public class slider2 : MonoBehaviour {

	void Start () {
		targetpos = knob.position;
		
		}
	void Update () {
		// Covers part of the remaining gap each frame, so it slows near the target.
		knob.position = Vector3.Lerp( knob.position , targetpos , Time.deltaTime * 7);
		
		}
	void OnTouchStay (Vector3 point){
		targetpos = new Vector3 ( point.x , targetpos.y , targetpos.z);
		Debug.Log ("print touch");
		}

	public Transform knob;

	Vector3 targetpos;
	}

/*
 * Keyboard control for a physics body. The arrow keys push along world Z, A and D push along X,
 * and W and S push along Y, each with thrust force. Right Shift spawns both projectiles at their
 * sockets.
 */
using UnityEngine;

public class movementPC : MonoBehaviour
{
	 public Transform projectile; 
	 public Transform socketprojectile;	
	 public Transform projectile2; 
	 public Transform socketprojectile2; 
	 
	public float thrust = 100;
	
	void Update ()
	{
		// GetKey is true on every frame the key is held, so force builds up over time, and
		// opposite keys held together cancel out.
		if (Input.GetKey(KeyCode.UpArrow))
			rigidbody.AddForce(Vector3.forward * thrust);
		
		if (Input.GetKey(KeyCode.DownArrow))
		 	rigidbody.AddForce(Vector3.back * thrust);
		
		if (Input.GetKey(KeyCode.A))
			rigidbody.AddForce(Vector3.left * thrust);
		
		if (Input.GetKey(KeyCode.D))
			rigidbody.AddForce(Vector3.right * thrust);
			
		 if (Input.GetKey (KeyCode.W))
            rigidbody.AddForce(Vector3.up * thrust);
        
		 if  (Input.GetKey(KeyCode.S))
             rigidbody.AddForce(Vector3.down * thrust);
		
		// GetKeyDown is true only on the press frame, giving one pair of shots per press.
		if (Input.GetKeyDown(KeyCode.RightShift))
		{
			Instantiate(projectile, socketprojectile.position, socketprojectile.rotation ); 
			Instantiate(projectile2, socketprojectile2.position, socketprojectile2.rotation); 
		}
	}
}

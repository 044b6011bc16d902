/*
 * Aims a turret ball at MyTarget and fires from every muzzle while @bool is set. Update eases
 * TurretBall toward the rotation that CalculateAimPosition computes, and calls FireProjectile once
 * nextfiretime passes. FireProjectile pushes both timers forward, which also freezes aiming for
 * FirePauseTime after each shot. A Player entering the trigger sets the flag and a Player leaving
 * clears it.
 */
using UnityEngine; 

public class TurretScript : MonoBehaviour
{ 
	public Transform MyProjectile; 
	public float ReloadTime = 1f; 
	public float TurnSpeed = 5f;
    public float FirePauseTime = 0.25f; 
	
	public ParticleSystem MuzzelEffect;
	public float ErrorAmount = 0.001f; 
	public Transform MyTarget;
	public Transform TurretBall;
	public Transform[] muzzlePositions; 
	
	float nextfiretime; 
	float nextmovetime; 
	Quaternion desiredrotation;
	float aimError; 

	public bool @bool = true;
	
	void Start ()
	{
	}

     
    void Update ()
    {  
        	if (@bool == true)
		  	{                 
        		if (Time.time >= nextmovetime)
        		{
                	CalculateAimPosition(MyTarget.position); 
                	// Lerp by deltaTime times TurnSpeed closes a fraction of the remaining angle
                	// each frame, so the turn slows as it nears the aim.
                	TurretBall.rotation = Quaternion.Lerp(TurretBall.rotation, desiredrotation, Time.deltaTime* TurnSpeed);
        		}
		
				if (Time.time >= nextfiretime) 
				{ 
					FireProjectile(); 
				}
        	}
    }

    void OnTriggerEnter (Collider other)
    {
    	if (other.gameObject.tag == "Player")
    	{ 
			 // Entering sets the first shot half a reload away, for example 0.5 seconds with a
			 // ReloadTime of 1.
			 nextfiretime = Time.time + ReloadTime * 0.5f;  
			 @bool = true; 
		}
    }
	
	void OnTriggerExit (Collider other)
	{
		if ( other.gameObject.tag == "Player")
		{
			@bool = false; 
			Debug.Log ("we hit something again"); 
		}
	}
	
	public void CalculateAimPosition(Vector3 targetPosition)
	{  
    	// ErrorAmount is added to all three axes, shifting the aim point along a diagonal rather
    	// than randomly.
    	Vector3 aimpoint = new Vector3((targetPosition.x + ErrorAmount), (targetPosition.y + ErrorAmount), (targetPosition.z + ErrorAmount)); 
    	// The look direction runs from the turret ball to the offset target position.
    	desiredrotation = Quaternion.LookRotation(aimpoint - TurretBall.position); 
    } 
	
	public void FireProjectile ()
	{  
				nextfiretime = Time.time + ReloadTime; 
				nextmovetime = Time.time + FirePauseTime; 
				 
				// One projectile spawns per muzzle, using that muzzle's position and rotation; an
				// empty array fires nothing but still resets the timers.
				foreach (Transform muz in muzzlePositions) 
				{ 
				Instantiate(MyProjectile, muz.position, muz.rotation);
				}
	}
}

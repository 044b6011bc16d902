/*
 * Drives an enemy that turns toward Target and walks forward through its CharacterController, then
 * damages and removes itself when it touches the player. Each frame Update measures Distance and
 * picks a branch. LookAt turns the enemy within LoockAtDistance. Chase runs only when Distance is
 * between AttackRange and ChaseRange. Chase always moves along the current facing. With the
 * defaults of 25 and 15, every frame that chases has already turned toward the target. On trigger
 * contact with a Player-tagged collider it sends ApplyDamage to that collider's rigidbody, plays
 * sound and particles, and destroys itself half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AIscript : MonoBehaviour 
{
	public float Distance;
	
	public Transform Target;
	
	public float LoockAtDistance = 25;
	
	public float ChaseRange = 15;
	
	public float AttackRange = 10;
	
	public float MoveSpeed = 5;
	
	public float DampSpeed = 6;
	
	private Vector3 MoveDirection = Vector3.zero;
	
	public CharacterController controller;
	
	public float gravity = 20;
		
	public int attackrepeattime = 1;
	
	public float attacktime;
	
	public float TheSecondDamage = 10;
	
	public ParticleSystem blastparticle;

	public void Start()
	{
     	attacktime = Time.time;
	}
	
	public void Update() {
		
		Distance = Vector3.Distance(Target.position, transform.position);
		// Object look at the player
		if(Distance < LoockAtDistance)
		{
			LookAt();
		}
		
		// With the defaults, the enemy only turns and does not move when closer than 10. From 10
		// up to 15 it chases, and beyond 15 it stays in place.
		if(Distance < AttackRange)
		{
			
		}
		else if(Distance < ChaseRange)
		{
		    Chase();
		}
	}
	
	public void LookAt()
	{
		Quaternion Zielrotation = Quaternion.LookRotation(Target.position - transform.position);
		// Slerp by deltaTime times DampSpeed closes a fraction of the remaining angle each frame,
		// about 6 × 0.0167 ≈ 0.1 at 60 fps, so the turn eases in rather than snapping.
		transform.rotation = Quaternion.Slerp(transform.rotation, Zielrotation, Time.deltaTime * DampSpeed);
	}
	
	public void Chase(){
		
		MoveDirection = transform.forward;
		MoveDirection *=MoveSpeed;
		// Gravity is subtracted as a per-frame amount (20 × deltaTime) on a vector rebuilt each
		// call, so the downward speed does not build up across frames.
		MoveDirection.y -= gravity * Time.deltaTime ;
		controller.Move(MoveDirection * Time.deltaTime);
	}

		
	public IEnumerator OnTriggerEnter (Collider co) {
		if (co.tag == "Player"){
			audio.Play();
			// SendMessage finds ApplyDamage by name on the hit object. DontRequireReceiver keeps a
			// missing handler silent. The playerhealth scripts here each expose
			// ApplyDamage(float).
			co.rigidbody.SendMessage("ApplyDamage",TheSecondDamage, SendMessageOptions.DontRequireReceiver );
			blastparticle.Play();
			// The half-second wait lets the sound and particles start before Destroy removes this
			// object.
			yield return new WaitForSeconds(0.5f);
			Destroy(gameObject);
		}
	}
}

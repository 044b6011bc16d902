/*
 * Moves a touch-driven physics body from on-screen GUITexture buttons found by name in Awake. Each
 * touch that begins over a button sets one velocity axis: left and right set Z to plus or minus
 * slide, up and down set X to plus or minus pushrotation, and jump sets Y to jumphieght. The shoot
 * button spawns both projectiles at their sockets. isfalling gates the jump: OnCollisionStay
 * clears it and the touch loop sets it again.
 */
using UnityEngine;

namespace mov
{
	public class mobile : MonoBehaviour 
	{
	    public float rotationspeed = 300;
	    public float pushrotation = 15; 
	    public float jumphieght = 10; 
	    public float slide =5 ; 
	    public float movespeed = 20; 
	    private bool isfalling ;
	    public Transform socketprojectile; 
	    public Transform projectile; 
	    public Transform socketprojectile2; 
	    public Transform projectile2;
	    public float bulletspeed = 30;
	    
	    public GUITexture upbutton ;
	    public GUITexture downbutton; 
        public GUITexture rightbutton;
        public GUITexture leftbutton;
        public GUITexture jumpbutton;
        public GUITexture shootbutton;
        public GUITexture nosbutton; 
        
        /// <summary>
        /// Each named object must exist in the scene; GameObject.Find returns null otherwise, and
        /// the guiTexture access then throws.
        /// </summary>
        public void Awake ()
        {
            upbutton = GameObject.Find("upbutton").guiTexture;
            downbutton = GameObject.Find("downbutton").guiTexture;
            rightbutton = GameObject.Find("rightbutton").guiTexture;
            leftbutton = GameObject.Find("leftbutton").guiTexture;
            jumpbutton = GameObject.Find("jumpbutton").guiTexture;
            shootbutton = GameObject.Find("shootbutton").guiTexture;  
            nosbutton = GameObject.Find("nosbutton").guiTexture;
        }
        
		void Update () 
		{
            // Everything below runs once per active touch, so with no touches none of it happens,
            // including the fall reset.
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began && leftbutton.HitTest(touch.position))
                { 
                    // Only Z changes here; X and Y keep their current values.
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, slide); 
                }

                if (touch.phase == TouchPhase.Began && rightbutton.HitTest(touch.position))
                {
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, -slide); 
                }

                if (touch.phase == TouchPhase.Began && upbutton.HitTest(touch.position))
                {
                    rigidbody.velocity = new Vector3(pushrotation, rigidbody.velocity.y, rigidbody.velocity.z);
                }

                if (touch.phase == TouchPhase.Began && downbutton.HitTest(touch.position))
                { 
                    rigidbody.velocity = new Vector3(-pushrotation, rigidbody.velocity.y, rigidbody.velocity.z);
                } 

                // Jump needs isfalling to be false, and only OnCollisionStay sets that while the
                // body touches something.
                if (touch.phase == TouchPhase.Began && jumpbutton.HitTest(touch.position) && !isfalling)
                {
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumphieght, rigidbody.velocity.z);
                }
            
                // This is set after the jump check on every touch, so a second touch in the same
                // frame cannot jump again even while grounded.
                isfalling = true; 

                if (touch.phase == TouchPhase.Began && shootbutton.HitTest(touch.position))
                {
                    Instantiate(projectile, socketprojectile.position, socketprojectile.rotation);
                    Instantiate(projectile2, socketprojectile2.position, socketprojectile2.rotation);
                } 
             
                // Below y -5 the body is put back at y 2 with X and Z kept; for example (3, -6, 8)
                // becomes (3, 2, 8).
                if(this.transform.position.y < -5)
                {
                Vector3 position = transform.position;  
                                    position.y = 2;
                                    transform.position = position; 
                }
            }
		} 
		
		/// <summary>
		/// Runs every physics step while the body touches any collider, which re-enables the jump.
		/// </summary>
		void OnCollisionStay () 
		{
        	isfalling = false; 
        } 
	}
}

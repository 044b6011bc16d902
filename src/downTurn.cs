/*
 * Spawns missile at this transform each time a touch begins over the GUITexture on the object
 * named bul_launch, found once in Awake.
 */
using UnityEngine;

public class downTurn : MonoBehaviour 
{
	public Rigidbody missile; 
	public GUITexture missilebutton; 
	
	void Awake ()
    {
        missilebutton = GameObject.Find("bul_launch").guiTexture;  
    } 
	
	void Update () 
	{
        foreach (Touch touch in Input.touches)
        { 
            // Checking TouchPhase.Began spawns once per tap rather than on every frame a finger
            // stays down.
            if (touch.phase == TouchPhase.Began && missilebutton.HitTest(touch.position))
            { 
            	Debug.Log("we pressed something");
                Instantiate(missile, transform.position, transform.rotation);
            }
        }
	}
}

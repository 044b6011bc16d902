/*
 * Shows the static currentscore in this object's GUIText every frame. Once the score reaches 2000,
 * it moves the congtext and nexttext textures into place. Unlike the other score scripts, it
 * leaves time running. nextlevel4 adds this score to finalscore.hw.
 */
using UnityEngine;

public class scorebosslev4 : MonoBehaviour {
	
	public static float currentscore;
	public GameObject gui;
	public GUITexture congtext;
	public GUITexture nexttext;
	public ParticleSystem blast;
	public GameObject dooranimright1;
	public GameObject dooranimright2;
	public GameObject dooranimleft1;
	public GameObject dooranimleft2;
	
	
	public void Start () 
	{ GetComponent<GUIText>().text = "S C O R E -";}
	
	public void Awake()
	{ }
	
	public void Update () 
	{	
		GetComponent<GUIText>().text = "S C O R E -" + currentscore;
		
		// A score of 1999 shows nothing, while 2000 or more repositions both textures on every
		// frame after that.
		if(currentscore >= 2000){
			var cong = congtext.transform.position;
			cong.x = 0.2f;
			congtext.transform.position = cong;
			
			var next = nexttext.transform.position;
			next.x = 0.4f;
			nexttext.transform.position = next;
		}
	}
}

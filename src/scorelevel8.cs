/*
 * Shows the static currentscore in this object's GUIText every frame. Once the score reaches
 * 10000, it moves the congtext and nexttext textures to x 0.2 and 0.4 and freezes time.
 */
using UnityEngine;

public class scorelevel8 : MonoBehaviour {
	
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
		
		// Update runs even at timeScale 0, so past 10000 this block repeats every frame and keeps
		// time frozen while the score stays there.
		if(currentscore >= 10000){
			var cong = congtext.transform.position;
			cong.x = 0.2f;
			congtext.transform.position = cong;
			
			var next = nexttext.transform.position;
			next.x = 0.4f;
			nexttext.transform.position = next;
			
			Time.timeScale = 0;
		}
	}
}

/*
 * Draws a two-line title at the top left and a row of three image buttons in the bottom-left
 * corner, each of which opens an outside page when pressed. Sizes scale from an 88-pixel square
 * using NewMenu's static 800×480 reference, so no NewMenu instance needs to be present.
 */
using UnityEngine;

public class Reklam : MonoBehaviour 
{
	public string ad1Str	;
	
	Rect ad1Pos						;
	Rect ad2Pos						;
	Rect ad3Pos						;
	Rect yazi						;
	public GUIStyle gs1,gs2,gs3,gs4	;
	
	public Texture2D ad1Texture		;
	public Texture2D ad2Texture		;
	public Texture2D ad3Texture		;
	
	private float adWidth = 88		;
	private float adHeight = 88		;

	void Start() 
	{
		// At 1600×960, each square becomes 176×176.
		adWidth 		= (adWidth)  * (Screen.width/NewMenu.scrWidth);
		adHeight 		= (adHeight) * (Screen.height/NewMenu.scrHeight);
		// The buttons sit 10 px from the left and 5 px above the bottom, 3 px apart, at x = 10,
		// 10+w+3 and 10+2w+6.
		ad1Pos 			= new Rect(10		        , 
								  Screen.height-adHeight - 5, 
								  adWidth, 
								  adHeight);
		ad2Pos 			= new Rect(10 + adWidth + 3		 , 
						      	   Screen.height-adHeight - 5, 
								   adWidth, 
								   adHeight);	
		
		yazi			= new Rect(0		    , 
						       0, 
					           Screen.width*3/4, 
					           Screen.height/4);
								   
		ad3Pos 			= new Rect(10 + 2*adWidth + 6	 , 
						       	   Screen.height-adHeight - 5, 
								   adWidth, 
								   adHeight);
	
		// Each image becomes its style's normal background, so the buttons, drawn with empty text,
		// show only the image.
		gs1.normal.background = ad1Texture	;
		gs2.normal.background = ad2Texture	;
		gs3.normal.background = ad3Texture	;
		
		// The title font scales with screen width: 800 wide gives a size of 80.
		gs4.fontSize = Screen.width/10	;
	}

	void Update() 
	{
		
	}
	
	void OnGUI()
	{	
		// The newline splits the title over two lines, inside a box three quarters of the screen
		// wide and one quarter high.
		GUI.Label(yazi,"Car \nPark",gs4)	;
		
		if(GUI.Button(ad1Pos,"",gs1))
		{
			Application.OpenURL("market://details?id=com.dralevel.carparking");
		}
		
		if(GUI.Button(ad2Pos,"",gs2))
		{
			Application.OpenURL("market://details?id=com.britenex.carparking");
		}
		
		if(GUI.Button(ad3Pos,"",gs3))
		{
			Application.OpenURL("http://nortazo.com/reklam2.html");
		}		
	}
}

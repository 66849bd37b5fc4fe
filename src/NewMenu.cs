/*
 * Runs a car showroom start screen. A car turns slowly in place while six swatch buttons along the
 * top pick its body material, and three buttons along the bottom open a developer page, open a
 * store listing, or load the scene at build index 1. Start finds the car parts by name, writes the
 * same fixed PlayerPrefs table as Menu.Start, and sizes fonts and buttons against an 800×480
 * reference. The chosen material is kept in the static sendColor, which OnGUI reapplies to both
 * body parts on every pass. Because sendColor is static, it keeps its value after the next scene
 * loads.
 */
using UnityEngine;

public class NewMenu : MonoBehaviour 
{	
	public Texture texBlack		;
	public Texture texBlue		;
	public Texture texRed		;
	public Texture texYellow	;
	public Texture texMagenta	;
	public Texture texOrange	;
	
	Rect rectColor1	;
	Rect rectColor2	;
	Rect rectColor3	;
	Rect rectColor4	;
	Rect rectColor5	;
	Rect rectColor6	;
		
	public GUIStyle gameSty	;
	
	/// <summary>
	/// Needs at least six entries, because the swatch buttons read indices 0 through 5.
	/// </summary>
	public Material[] renkMat = new Material[6]	;
		
	Rect	lPos				;
	string	moreGamesStr = "+More Games"		;
	Rect	rPos,sPos			;
	
	public float udWidth				;
	public float udHeight				;
	public float sWidth					;
	public float sHeight				;
	
	public GUIStyle gsU,gsD,gsL,gsR,gsS	;
	
	public float udoWidth,udoHeight,lrWidth,lrHeight ;
	
	Transform currentCar;
	/// <summary>
	/// The fixed world position the car is moved to in Start.
	/// </summary>
	Vector3 activePos = new Vector3( -19.12f,0.4f,0.3f);

	Transform currentCarBody;
	Transform currentCarBody1;
	/// <summary>
	/// The top margin of the swatch row, in pixels; unlike the other sizes, it is not scaled to the
	/// screen.
	/// </summary>
	int usttenBosluk = 20;
	public static Material sendColor;

	public float startWidth				;
	public float startHeight			;
		
	public static bool soundState	= true	;
	public static float scrWidth	= 800	;
	public static float scrHeight	= 480	;
	
	void Start() 
	{
		// GameObject.Find returns the first active object with the given name, so the scene must
		// contain all three of these objects.
		currentCar = GameObject.Find("Blue Steel").transform;	
		currentCarBody = GameObject.Find("Catamount Front").transform;
		currentCarBody1 = GameObject.Find("Catamount Rear").transform;
		
		// This is the same table as in Menu.Start, written unconditionally on each start. Keys
		// "22" and "62" are each set twice and keep the later value, 80.
		PlayerPrefs.SetInt("1", 50);
		PlayerPrefs.SetInt("2", 50);
		PlayerPrefs.SetInt("3", 50);
		PlayerPrefs.SetInt("4", 50);
		PlayerPrefs.SetInt("5", 55);
		PlayerPrefs.SetInt("6", 60);
		PlayerPrefs.SetInt("7", 70);
		PlayerPrefs.SetInt("8", 70);
		PlayerPrefs.SetInt("9", 75);
		PlayerPrefs.SetInt("10", 80);
		PlayerPrefs.SetInt("11", 85);
		PlayerPrefs.SetInt("12", 85);
		PlayerPrefs.SetInt("13", 95);
		PlayerPrefs.SetInt("14", 50);
		PlayerPrefs.SetInt("15", 75);
		PlayerPrefs.SetInt("16", 60);
		PlayerPrefs.SetInt("17", 75);
		PlayerPrefs.SetInt("18", 85);
		PlayerPrefs.SetInt("19", 80);
		PlayerPrefs.SetInt("20", 80);
		PlayerPrefs.SetInt("21", 80);
		PlayerPrefs.SetInt("22", 90);
		PlayerPrefs.SetInt("22", 80);
		PlayerPrefs.SetInt("23", 90);
		PlayerPrefs.SetInt("24", 100);
		PlayerPrefs.SetInt("25", 80);
		PlayerPrefs.SetInt("26", 80);
		PlayerPrefs.SetInt("27", 100);
		PlayerPrefs.SetInt("28", 100);
		PlayerPrefs.SetInt("29", 110);
		PlayerPrefs.SetInt("30", 150);
		PlayerPrefs.SetInt("31", 150);
		PlayerPrefs.SetInt("32", 150);
		PlayerPrefs.SetInt("33", 150);
		PlayerPrefs.SetInt("34", 150);
		PlayerPrefs.SetInt("35", 150);
		PlayerPrefs.SetInt("36", 150);
		PlayerPrefs.SetInt("37", 150);
		PlayerPrefs.SetInt("38", 150);
		PlayerPrefs.SetInt("39", 150);
		PlayerPrefs.SetInt("40", 150);
		
		PlayerPrefs.SetInt("41", 50);
		PlayerPrefs.SetInt("42", 50);
		PlayerPrefs.SetInt("43", 50);
		PlayerPrefs.SetInt("44", 50);
		PlayerPrefs.SetInt("45", 55);
		PlayerPrefs.SetInt("46", 60);
		PlayerPrefs.SetInt("47", 70);
		PlayerPrefs.SetInt("48", 70);
		PlayerPrefs.SetInt("49", 75);
		PlayerPrefs.SetInt("50", 80);
		PlayerPrefs.SetInt("51", 85);
		PlayerPrefs.SetInt("52", 85);
		PlayerPrefs.SetInt("53", 95);
		PlayerPrefs.SetInt("54", 50);
		PlayerPrefs.SetInt("55", 75);
		PlayerPrefs.SetInt("56", 60);
		PlayerPrefs.SetInt("57", 75);
		PlayerPrefs.SetInt("58", 85);
		PlayerPrefs.SetInt("59", 80);
		PlayerPrefs.SetInt("60", 80);
		PlayerPrefs.SetInt("61", 80);
		PlayerPrefs.SetInt("62", 90);
		PlayerPrefs.SetInt("62", 80);
		PlayerPrefs.SetInt("63", 90);
		PlayerPrefs.SetInt("64", 100);
		PlayerPrefs.SetInt("65", 80);
		PlayerPrefs.SetInt("66", 80);
		PlayerPrefs.SetInt("67", 100);
		PlayerPrefs.SetInt("68", 100);
		PlayerPrefs.SetInt("69", 110);
		PlayerPrefs.SetInt("70", 150);
		PlayerPrefs.SetInt("71", 150);
		PlayerPrefs.SetInt("72", 150);
		PlayerPrefs.SetInt("73", 150);
		PlayerPrefs.SetInt("74", 150);
		PlayerPrefs.SetInt("75", 150);
		PlayerPrefs.SetInt("76", 150);
		PlayerPrefs.SetInt("77", 150);
		PlayerPrefs.SetInt("78", 150);
		PlayerPrefs.SetInt("79", 150);
		PlayerPrefs.SetInt("80", 150);
		
		PlayerPrefs.SetInt("81", 50);
		PlayerPrefs.SetInt("82", 50);
		PlayerPrefs.SetInt("83", 50);
		PlayerPrefs.SetInt("84", 50);
		PlayerPrefs.SetInt("85", 55);
		PlayerPrefs.SetInt("86", 60);
		PlayerPrefs.SetInt("87", 70);
		PlayerPrefs.SetInt("88", 70);
		PlayerPrefs.SetInt("89", 75);
		PlayerPrefs.SetInt("90", 80);
		PlayerPrefs.SetInt("91", 85);
		PlayerPrefs.SetInt("92", 85);
		PlayerPrefs.SetInt("93", 95);
		PlayerPrefs.SetInt("94", 50);
		PlayerPrefs.SetInt("95", 75);
		PlayerPrefs.SetInt("96", 60);
		PlayerPrefs.SetInt("97", 75);
		PlayerPrefs.SetInt("98", 85);
		PlayerPrefs.SetInt("99", 80);
		PlayerPrefs.SetInt("100", 80);
		
		
		// Font sizes follow screen height using integer division: a 480-high screen gives 48 for
		// the three bottom buttons and 60 for gameSty.
		gsL.fontSize = Screen.height/10;
		gsR.fontSize = Screen.height/10;
		gsS.fontSize = Screen.height/10;
		gameSty.fontSize = Screen.height/8;
		
		udWidth 	=udWidth	*(Screen.width /scrWidth);
		udHeight	=udHeight	*(Screen.height/scrHeight);
		udoWidth 	=udoWidth	*(Screen.width /scrWidth);
		udoHeight	=udoHeight	*(Screen.height/scrHeight);
		lrWidth		=lrWidth	*(Screen.width /scrWidth);
		lrHeight	=lrHeight	*(Screen.height/scrHeight);
		
		sWidth 		=sWidth		*(Screen.width /scrWidth);
		sHeight		=sHeight	*(Screen.height/scrHeight);
		
		// Start (sPos) is centred, with width sWidth, and the other two buttons are placed
		// sWidth/4 from the centre. At 800 wide with sWidth 200 and lrWidth 150, lPos spans
		// 200–350, sPos 300–500 and rPos 450–600, and all three rest on the bottom edge.
		lPos = new Rect(Screen.width/2-sWidth/4 - lrWidth, 
				Screen.height - lrHeight, 
				lrWidth, 
				lrHeight);
		rPos = new Rect(Screen.width/2+sWidth/4		     , 
				Screen.height - lrHeight, 
				lrWidth, 
				lrHeight);
		
		sPos = new Rect(Screen.width/2-sWidth/2		  , 
				Screen.height - sHeight, 
				sWidth, 
				sHeight);
				
		// The car begins at its showcase spot with renkMat[0], the same material the texBlue
		// swatch picks. Storing it in sendColor keeps it on the car until another swatch is
		// pressed.
		currentCar.transform.position = activePos;
    	currentCarBody.transform.renderer.material = renkMat[0];
    	currentCarBody1.transform.renderer.material = renkMat[0];
		sendColor = renkMat[0];
		
		startWidth  = startWidth  * (Screen.width/scrWidth)		;
		startHeight = startHeight * (Screen.height/scrHeight)	;
		
		// Six squares with side startHeight, a size scaled by height, stepped by startHeight+4. At
		// 800×480 with startHeight 50, the x values are 270, 324, 378, 432, 486 and 540.
		rectColor1 = new Rect(20+Screen.width/2-3*(startHeight), usttenBosluk, 
		                        startHeight, startHeight);
		rectColor2 = new Rect(20+Screen.width/2-2*(startHeight)+4, usttenBosluk, 
		                        startHeight, startHeight);
		rectColor3 = new Rect(20+Screen.width/2-1*(startHeight)+8, usttenBosluk, 
		                        startHeight, startHeight);
		rectColor4 = new Rect(20+Screen.width/2+12, usttenBosluk, 
		                        startHeight, startHeight);
		rectColor5 = new Rect(20+Screen.width/2+(startHeight)+16, usttenBosluk, 
		                        startHeight, startHeight);
		rectColor6 = new Rect(20+Screen.width/2+2*(startHeight)+20, usttenBosluk, 
		                        startHeight, startHeight);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
		
		// The rotation is rebuilt from Euler angles with the yaw raised by 20 degrees per second,
		// so a full turn takes 18 s at any frame rate.
		currentCar.transform.rotation = Quaternion.Euler(
							currentCar.transform.rotation.eulerAngles.x,
							Time.deltaTime * 20 + currentCar.transform.rotation.eulerAngles.y,
							currentCar.transform.rotation.eulerAngles.z);
	}
	
	void OnGUI()
	{		
		// The on-screen order of the swatches differs from the material indices: black 3, orange
		// 4, red 1, blue 0, yellow 2, magenta 5.
		if(GUI.Button(rectColor1, texBlack))
		{
			sendColor = renkMat[3];
		}
		
		if(GUI.Button(rectColor2, texOrange))
		{
			sendColor = renkMat[4];
		}

		if(GUI.Button(rectColor3, texRed))
		{
			sendColor = renkMat[1];
		}
		
		
		if(GUI.Button(rectColor4, texBlue))
		{
			sendColor = renkMat[0];
		}
				
		
		if(GUI.Button(rectColor5, texYellow))
		{
			sendColor = renkMat[2];
		}
				
		
		if(GUI.Button(rectColor6, texMagenta))
		{
			sendColor = renkMat[5];
		}
		
			
		// This runs on every OnGUI call, which Unity makes several times per frame for layout and
		// repaint, so the body always shows the latest choice.
		currentCarBody.transform.renderer.material = sendColor;
		currentCarBody1.transform.renderer.material = sendColor;
		
		// Set after the swatches are drawn, so only the three bottom buttons are tinted; Lerp at
		// 0.3 gives the colour (0.3, 0.3, 1).
		GUI.backgroundColor = Color.Lerp(Color.blue,Color.white,0.3f);
		if (GUI.Button(lPos, moreGamesStr, gsL) )
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
		if(GUI.Button(rPos, "Rate", gsR))
		{
			Application.OpenURL("market://details?id=com.britenex.extremepark");
		}		
		if(GUI.Button(sPos, "Start", gsS))
		{
			Application.LoadLevel(1);
		}
				
	}
};

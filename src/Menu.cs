/*
 * Runs a start screen with three buttons stacked in one column. On start it writes a fixed table
 * of integers to PlayerPrefs keys "1" through "100", overwriting whatever was stored there. It
 * then scales each button's inspector size from an 800×480 reference to the real screen and builds
 * the button's rectangle. Each OnGUI pass draws the buttons: Start loads the scene at build index
 * 1, Rate opens a store listing and Quit exits. Update also exits while Escape is held, which is
 * how Unity reports the Android back button.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{	
	/// <summary>
	/// Button sizes are entered in the inspector in 800×480 reference pixels and rescaled once in
	/// Start, where the matching Rect is built.
	/// </summary>
	public float startWidth		;
	public float startHeight	;
	Rect startPosition			;
	
	public float rateWidth		;
	public float rateHeight		;
	Rect ratePosition			;
	
	public float soundWidth		;
	public float soundHeight	;
	Rect soundPosition			;
	
	public float quitWidth		;
	public float quitHeight		;
	Rect quitPosition			;
	
	public GUIStyle gsButton	;
	
	public static bool soundState	= true	;
	/// <summary>
	/// The reference resolution for the inspector sizes: the ratio Screen.width/scrWidth is 1 at
	/// 800 wide and 2 at 1600 wide.
	/// </summary>
	public static float scrWidth	= 800	;
	public static float scrHeight	= 480	;
	
	void Start() 
	{
		// These writes run unconditionally on every start, so any value stored under these keys is
		// reset. Keys 41–80 repeat the values of keys 1–40, and keys 81–100 repeat those of keys
		// 1–20.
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
		// Key "22" is written twice in a row, and the later write wins, so it ends at 80.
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
		
		// Screen.width is an int and scrWidth a float, so the ratio keeps its fraction: a 200-wide
		// button becomes 400 on a 1600-wide screen.
		startWidth  = startWidth  * (Screen.width/scrWidth)		;
		startHeight = startHeight * (Screen.height/scrHeight)	;
		// Screen.width/3 is integer division done before the float multiply, so x is 266×2.1 =
		// 558.6 at 800 wide, and all three buttons share that column. With equal 50-high buttons
		// on a 480-high screen, Start's y is 40+240−100 = 180, Rate's is 40+240−50+4 = 234 and
		// Quit's is 40+240+8 = 288, which leaves 4-pixel gaps between them.
		startPosition = new Rect(Screen.width/3*2.1f, 
								 40+Screen.height/2-2*startHeight, 
								 startWidth, 
								 startHeight);
		
		rateWidth  = rateWidth  * (Screen.width/scrWidth)		;
		rateHeight = rateHeight * (Screen.height/scrHeight)		;
		ratePosition = new Rect(Screen.width/3*2.1f, 
								40+Screen.height/2-1*rateHeight+4, 
								rateWidth, 
								rateHeight);
								
		quitWidth  = quitWidth  * (Screen.width/scrWidth)		;
		quitHeight = quitHeight * (Screen.height/scrHeight)		;
		quitPosition = new Rect(Screen.width/3*2.1f, 
								 40+Screen.height/2+8,
								 quitWidth, 
								 quitHeight);		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true for every frame the key is held, and Application.Quit is ignored in the
		// editor.
		if(Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
		
	}
	
	void OnGUI()
	{	
		// GUI.Button returns true only on the pass that completes the click, so each branch runs
		// once per press.
		if(GUI.Button(startPosition, "Start", gsButton))
		{
			Application.LoadLevel(1);
		}
			
		
		if(GUI.Button(ratePosition, "Rate", gsButton))
		{
			Application.OpenURL("market://details?id=com.britenex.newcarparking");
		}
		
		if(GUI.Button(quitPosition, "Quit", gsButton))
		{
			Application.Quit();
		}		
	}
};

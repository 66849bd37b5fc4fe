/*
 * Runs one parking level: a countdown from the level's stored time limit, a per-frame check for
 * the car stopping on the parking spot, and an end screen drawn with IMGUI. Start finds the scene
 * objects, builds the GUI styles and scales every rectangle to the screen. Update advances the
 * clock and calls FinishControl until the static EndGameState is set. OnGUI reads that flag and
 * IsComplete to draw either the star result or the retry screen, and saves progress to PlayerPrefs
 * under the level number plus "d", the keys the level grids read.
 */
using UnityEngine;

public class GameControl : MonoBehaviour {

	// more
	public Texture2D textureMore;
	public GUIStyle gsMore;
	private Rect morePosition;

	/// <summary>
	/// Set by the level grids before a scene loads; scene index is always currentLevel + 1 here,
	/// e.g. level 5 is scene 6.
	/// </summary>
	public static int currentLevel=2;
	/// <summary>
	/// Largest gap allowed on x and on z between the car and park positions; y is not checked.
	/// </summary>
	public float proxDegree=0.8f;
	
	private Transform carBody;
	private Transform car;
	private Transform park;
	private float startTime;
	private int rTime;
	private int topTime;
	private float timer;
	
	//time
	private Rect timePosition;
	public float timeWidth=70;
	public float timeHeight=70;

	public Texture2D textureTime;

	// Button 	
	public Texture2D textureStar1;
	public Texture2D textureStar2;
	public Texture2D textureStar3;
	public Texture2D textureHome;
	public Texture2D textureLevels;			
	public Texture2D textureNext;
	public Texture2D textureRestart;			
	
	//Font
	public Font fontPricedown;

	//GuiStyle
	public GUIStyle gsTime;
	public GUIStyle gsHome;
	public GUIStyle gsRestart;
	public GUIStyle gsNext;
	public GUIStyle gsLevels;
	public GUIStyle gsStar1;
	public GUIStyle gsStar2;
	public GUIStyle gsStar3;

	public GUIStyle gsTry;
			
	//back
	public Texture2D egBackgroundTexture;
	
    
	//button-Position
	private Rect homePosition;	
	private Rect restartPosition;	
	private Rect nextPosition;	
	private Rect levelsPosition;	
	//star-Position
	private Rect egBackgroundPosition;
	private Rect starPosition;
	//button-Width-Height
	public float homeWidth=80;
	public float homeHeight=80;	

	public float restartWidth=80;
	public float restartHeight=80;	
	
	public float nextWidth=80;
    public float nextHeight=80;	
	
	public float levelsWidth=80;
    public float levelsHeight=80;

    private float egBackgroundWidth=360;
	private float egBackgroundHeight=230;

	//star-Width-Height

	public float starWidth=129;
    public float starHeight=40;	

	//bool
	public static bool EndGameState;
	public static bool IsComplete;
	private bool StateNext = false;


	//reklam
	public static bool ReklamLoad = false;
	/// <summary>
	/// Static, so the count of finished rounds carries over when the scene reloads.
	/// </summary>
	private static int reklamCountNew = 0;
	/// <summary>
	/// Per-instance guard so each round's end adds to reklamCountNew only once, though OnGUI runs
	/// several times per frame.
	/// </summary>
	private bool reklamContEs;	
	private static bool bannerLoadCont=false;


	/// <summary>
	/// Font size uses integer division, e.g. a 1280-wide screen gives 85; Start calls this before
	/// the first OnGUI.
	/// </summary>
	void GuiStyleConfig()
	{
		//time
		gsTime.normal.background=textureTime;
		gsTime.fontSize=Screen.width/15;
		gsTime.font=fontPricedown;
		gsTime.alignment=TextAnchor.MiddleCenter;
		gsTime.normal.textColor=Color.white;
			
		//buttons

		gsHome.normal.background=textureHome;
		gsRestart.normal.background=textureRestart;
		gsLevels.normal.background=textureLevels;
		gsNext.normal.background=textureNext;	
		
		gsStar1.normal.background=textureStar1;
		gsStar2.normal.background=textureStar2;
		gsStar3.normal.background=textureStar3;

		gsTry.font=fontPricedown;
		gsTry.alignment=TextAnchor.MiddleCenter;
				gsTry.normal.textColor=Color.black;
		gsTry.fontSize=Screen.width/15;

		//more
		
		gsMore.normal.background=textureMore;

	}

	
	// Use this for initialization
	void Start () {
		
		//ad
		reklamContEs = false;

		// Objects named Car, Park and CrashSound must exist; if one is missing, .transform throws
		// and Start stops.
		car=GameObject.Find("Car").transform;
		park=GameObject.Find("Park").transform;
		GuiStyleConfig();
		

		// load banner
		
		
		try{
			if(bannerLoadCont==false){
				
				bannerLoadCont=true;
			}
			
			// loadAd runs on every Start whatever the flag holds, and any exception from it is
			// caught and ignored so Start continues.
			StartApp.StartAppWrapper.loadAd();
		}catch{}


		if (NewMenu.soundState)
		{
			GameObject.Find("Car").transform.audio.volume=1.0f;
			GameObject.Find("CrashSound").transform.audio.volume=1.0f;
		}
		else
		{
			GameObject.Find("Car").transform.audio.volume=0.0f;
			GameObject.Find("CrashSound").transform.audio.volume=0.0f;
		}
		EndGameState=false;
		IsComplete=false;
		startTime=Time.time;
		// Time limit in seconds, stored under the bare level number; 50 when the key is absent.
		topTime=PlayerPrefs.GetInt(currentLevel+"",50);
        timeWidth =timeWidth *Screen.width/NewMenu.scrWidth;
        timeHeight = timeHeight * Screen.height/NewMenu.scrHeight;
    	timePosition=new Rect((Screen.width-timeWidth)/2f,7.0f,timeWidth+30,timeHeight+30);


        homeWidth=homeWidth*Screen.width/NewMenu.scrWidth ;
        homeHeight=homeHeight*Screen.height/NewMenu.scrHeight;
        nextWidth =nextWidth*Screen.width/NewMenu.scrWidth ;
        nextHeight =nextHeight*Screen.height/NewMenu.scrHeight;
        restartWidth =restartWidth*Screen.width/NewMenu.scrWidth ;
		restartHeight=restartHeight*Screen.height/NewMenu.scrHeight;
		levelsWidth =levelsWidth*Screen.width/NewMenu.scrWidth ;
		levelsHeight=levelsHeight*Screen.height/NewMenu.scrHeight;	
		egBackgroundWidth =egBackgroundWidth*Screen.width/NewMenu.scrWidth ;
		egBackgroundHeight=egBackgroundHeight*Screen.height/NewMenu.scrHeight;
        starWidth = starWidth * Screen.width / NewMenu.scrWidth;
        starHeight = starHeight * Screen.height / NewMenu.scrHeight;
		egBackgroundPosition=new Rect(Screen.width/2-egBackgroundWidth/2f+5.0f,Screen.height/2-egBackgroundHeight/2f,egBackgroundWidth,egBackgroundHeight+homeHeight);
		starPosition=new Rect(Screen.width/2-starWidth/2f,Screen.height/2-1.7f*starHeight, starWidth,starHeight);

		// All buttons share one left edge: with 80-pixel buttons, 800-wide screen and scale 1, it
		// is 40 + 400 - 160 = 280, so this double-size button spans 280 to 440 and home and levels
		// stack at x 446.
		restartPosition=new Rect(homeHeight/2f+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2f,Screen.height/2,2f*restartWidth,2f*restartHeight+6f);
		homePosition=new Rect(homeHeight/2f+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2f+homeWidth+levelsWidth+6.0f,Screen.height/2,homeWidth,homeHeight);	
		levelsPosition=new Rect(homeHeight/2f+Screen.width/2-(homeWidth+restartWidth+nextWidth+levelsWidth)/2f+homeWidth+levelsWidth+6.0f,Screen.height/2+homeHeight+6.0f,homeWidth,homeHeight);
        morePosition = new Rect(Screen.width / 2 - (homeWidth + restartWidth + nextWidth + levelsWidth) / 2f, Screen.height / 2 + 2.0f * homeWidth - 18.0f, homeWidth * 4.0f + 9.0f, homeHeight);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(1);
		}
		

		timer=timer+Time.deltaTime;
		if(EndGameState==false)
		{
			// Whole seconds left; after the round ends this is no longer recomputed, so the
			// display freezes.
			rTime=topTime-(int)(Time.time-startTime);
		}
		// Running out of time ends the round as a failure and clamps the display at zero.
		if(rTime<0)
		{
			EndGameState=true;
			IsComplete=false;
			rTime=0;
		}
		
		if(EndGameState==false)
		FinishControl();
	}
	
	void FinishControl()
	{
		float xx=Mathf.Abs(car.position.x-park.position.x);
		float zz=Mathf.Abs(car.position.z-park.position.z);
		
		if(xx<proxDegree && zz<proxDegree)
		{
			// Also needs speed under 1 and more than 3 whole seconds gone, e.g. with topTime 50,
			// rTime must be 46 or less.
			if(Mathf.Abs(car.rigidbody.velocity.magnitude)<1.0f && topTime-rTime>3)
			{
				IsComplete=true;
				EndGameState=true;
			}
		}
	}
	
	void OnGUI(){
	
		if(GUI.Button(timePosition,rTime+"",gsTime)){
			
		}

		if(EndGameState==true){
		
			//ad
			
			if(reklamContEs==false)
			{
				// Every second finished round resets the count to 0 and shows a full ad.
				++reklamCountNew;
			
				reklamContEs=true;
				if(reklamCountNew>1)
				{reklamCountNew=0;
			    
						StartApp.StartAppWrapper.showAd();
				
			
			}}
			
			GUI.DrawTexture(egBackgroundPosition,egBackgroundTexture);
			if(IsComplete){
				// Thirds use integer division: for topTime 50 the cuts are 16 and 32, so 0-15
				// seconds left is one star, 16-31 two, 32 or more three.
				if(rTime<(topTime/3))
				{
					if(GUI.Button(starPosition,"",gsStar1))
						{
							}
				}else if(rTime>=(topTime/3)&&rTime<(topTime/3)*2)
				{
					if(GUI.Button(starPosition,"",gsStar2))
						{
							}
				}else if(rTime>=(topTime/3)*2)
				{
					if(GUI.Button(starPosition,"",gsStar3))
						{
							}
				}
				
							
				if(GUI.Button(homePosition,"",gsHome)){
					Application.LoadLevel(0);
				}else if(GUI.Button(levelsPosition,"",gsLevels)){
					Application.LoadLevel(1);
				}
				// Uses the restart rectangle with the next texture; currentLevel advances and its
				// scene, level + 1, loads.
				if(GUI.Button(restartPosition,"",gsNext)){
					EndGameState=false;
					IsComplete=false;
					currentLevel++;
					Application.LoadLevel(currentLevel+1);
				}
				
			}else{
				if(GUI.Button(starPosition," try again ",gsTry)){
					
				}
			    if(GUI.Button(homePosition,"",gsHome)){
					Application.LoadLevel(0);
				}else if(GUI.Button(restartPosition,"",gsRestart)){
					// Reloading by name keeps currentLevel unchanged.
					Application.LoadLevel(Application.loadedLevelName);
				}
				else if(GUI.Button(levelsPosition,"",gsLevels)){
					Application.LoadLevel(1);
				}

			}
			
			//more

			if(GUI.Button(morePosition,"",gsMore))
			{
				string reklamK=onReklam.reklamAd;
				
				if(reklamK!=string.Empty)
				{
					Application.OpenURL("market://details?id="+reklamK);
				}
				else
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}

			}


			// Runs once per loaded scene via StateNext; a stored star count is only raised (1 not
			// written over 2 or 3, 2 not over 3), and the next level becomes 4, open, only if it
			// was still 0, locked.
			if(IsComplete && !StateNext)
			{ if((IsComplete)&&rTime<(topTime/3) && PlayerPrefs.GetInt(currentLevel+"d")!=2 && PlayerPrefs.GetInt(currentLevel+"d")!=3)
				PlayerPrefs.SetInt(currentLevel+"d",1);
				if((IsComplete)&&rTime>=(topTime/3) && rTime<(topTime/3)*2 && PlayerPrefs.GetInt(currentLevel+"d")!=3)
				PlayerPrefs.SetInt(currentLevel+"d",2);
				if((IsComplete)&&rTime>=(topTime/3)*2)
				PlayerPrefs.SetInt(currentLevel+"d",3);
				if(PlayerPrefs.GetInt((currentLevel+1)+"d",0)==0)
				PlayerPrefs.SetInt((currentLevel+1)+"d",4);
				StateNext=true;
			}

		}
	}	
	
}

/*
 * Draws the grid for levels 1 to 40 plus home and ad buttons. Each button's look comes from the
 * PlayerPrefs key of the level number plus "d": 0 locked, 1 to 3 stars earned, 4 open but
 * unplayed, the values GameControl writes. Pressing an unlocked button sets
 * GameControl.currentLevel and loads scene level + 1.
 */
using UnityEngine;



public class Levels : MonoBehaviour {


	public Texture2D texReklam;
	public GUIStyle gsReklam;
	private Rect rectReklam;

	public Texture2D texture1Star;
	public Texture2D texture2Star;
	public Texture2D texture3Star;
	public Texture2D textureLocked;
	public Texture2D textureOpen;
	public Texture2D textureHome;


	public Font fontPricedown;
	public GUIStyle gs1Star;
	public GUIStyle gs2Star;
	public GUIStyle gs3Star;
	public GUIStyle gsLocked;
	public GUIStyle gsOpen;
	public GUIStyle gsHome;	

	public float width=70;
	public float height=70;
	private Rect[] position=new Rect [40];
	private Rect homePosition;
	
	// Use this for initialization
	void Start () {
		gs1Star.normal.background=texture1Star;
		gs1Star.font=fontPricedown;
		gs1Star.fontSize=25;
		gs1Star.normal.textColor=Color.white;
		gs1Star.alignment=TextAnchor.MiddleCenter;
		gs2Star.normal.background=texture2Star;
		gs2Star.font=fontPricedown;
		gs2Star.fontSize=25;
		gs2Star.normal.textColor=Color.white;
		gs2Star.alignment=TextAnchor.MiddleCenter;
		gs3Star.normal.background=texture3Star;
		gs3Star.font=fontPricedown;
		gs3Star.fontSize=25;
		gs3Star.normal.textColor=Color.white;
		gs3Star.alignment=TextAnchor.MiddleCenter;
		gsLocked.normal.background=textureLocked;
		gsOpen.normal.background=textureOpen;
		gsOpen.font=fontPricedown;
		gsOpen.fontSize=25;
		gsOpen.normal.textColor=Color.white;
		gsOpen.alignment=TextAnchor.MiddleCenter;
		gsHome.normal.background=textureHome;
		
		width*=Screen.width/NewMenu.scrWidth;
        height*=Screen.height/NewMenu.scrHeight;
		
		// Seeds level 1 as open on first run, so the grid has a playable level.
		if(PlayerPrefs.GetInt("1d",0)==0)
				PlayerPrefs.SetInt("1d",4);

		homePosition=new Rect(width/2f,15,width,height);
		
		int row=0;
		for(int i=0;i<40;i++)
		{
			// row counts up at the start of each ten levels, so the first row is already one row
			// down, below the home and ad buttons.
			if(i%10==0){
				row++;
			}
			// Ten columns of width + 2 pixels, offset half a width: with width 70, index 13 is
			// column 3, row 2, at x 3 * 72 + 35 = 251, y 72 * 2 + 20 = 164.
			position[i]=new Rect(((i%10)*(width+2)+width/2f),((height+2)*row)+20,width ,height);
		}
		
		//ad
		gsReklam.normal.background=texReklam;
		// Three widths wide and centred horizontally.
		rectReklam=new Rect(Screen.width/2-width-width/2f,20,width*3,height);

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(0);
		}
	}
	
	void OnGUI(){
		
		
		
		//ad
		if(GUI.Button(rectReklam,"",gsReklam))
		{
			//link
			string reklamK=onReklam.reklamAd;
			
			// An empty package id from onReklam falls back to a fixed store page.
			if(reklamK!=string.Empty)
			{
				Application.OpenURL("market://details?id="+reklamK);
			}
			else
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}

		}
		
		
		
		
		
		if(GUI.Button(homePosition,"",gsHome)){
			
			
			
			
			Application.LoadLevel(0);
			
			
			
		}
		for(int i=0;i<40;i++)
		{
			// Each state has its own lookup; a stored value outside 0 to 4 draws no button for
			// that slot, and pressing a locked button does nothing.
			if(PlayerPrefs.GetInt((i+1)+"d",0)==0){
				
				if(GUI.Button(position[i],"",gsLocked))
				{}
			}
			
			if(PlayerPrefs.GetInt((i+1)+"d",0)==1){
				if(GUI.Button(position[i],(i+1)+"",gs1Star)){
				GameControl.currentLevel=i+1;
				// Level i + 1 loads scene i + 2, the same offset GameControl's next button uses.
				Application.LoadLevel(i+2);		
			}}		
		    if(PlayerPrefs.GetInt((i+1)+"d",0)==2){
				if(GUI.Button(position[i],(i+1)+"",gs2Star)){
				GameControl.currentLevel=i+1;
				Application.LoadLevel(i+2);		    
			}}	
		    if(PlayerPrefs.GetInt((i+1)+"d",0)==3){
				if(GUI.Button(position[i],(i+1)+"",gs3Star)){
				GameControl.currentLevel=i+1;
				Application.LoadLevel(i+2);		    
			}}	
		    if(PlayerPrefs.GetInt((i+1)+"d",0)==4){
				if(GUI.Button(position[i],(i+1)+"",gsOpen)){
				 GameControl.currentLevel=i+1;
				 Application.LoadLevel(i+2);		
				}
			}
		    
		}

		
	}
}

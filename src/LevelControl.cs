/*
 * Swaps between two level-select pages with one top-right button showing the page it will open;
 * durum starts false, so the first press activates level2 and hides level1.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {

	public GameObject level1;
	public GameObject level2;
	public Texture2D textLvl1;
	public Texture2D textLvl2;

	public GUIStyle gsLvl1;	
	public GUIStyle gsLvl2;  
	
    private Rect rectBtn;

	public float width=70;
	public float height=70;

	private bool durum;

	// Use this for initialization
	void Start () {
		
		width*=Screen.width/NewMenu.scrWidth;
        height *= Screen.height/NewMenu.scrHeight;

		gsLvl1.normal.background=textLvl1;
		gsLvl2.normal.background=textLvl2;
		
		// The button sits half a button width in from the right edge.
		rectBtn=new Rect(Screen.width-width-width/2f,20,width,height);
	}

	
	void OnGUI()
	{
		
	if(durum==true)	
	{
	if(GUI.Button(rectBtn,"",gsLvl1))
		{
			level1.SetActive(true);
			level2.SetActive(false);
			durum=false;
		}
		
	}else	
	{
	if(GUI.Button(rectBtn,"",gsLvl2))
		{	
			level2.SetActive(true);
			level1.SetActive(false);
			durum=true;
		}
		
	}
		
		
	}
	
	
}

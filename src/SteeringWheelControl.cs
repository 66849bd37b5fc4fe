using UnityEngine;

/// <summary>
/// On-screen steering wheel in the bottom-left corner; a finger turns it and CarControl reads
/// wheelAngle as the steer. Let go, it returns to 0.
/// </summary>
public class SteeringWheelControl : MonoBehaviour {
	
	public static float wheelAngle;
	public static float wheelSizeCon;
	
	public Texture2D wheelTexture;
	public float wheelSize =150;
	
	private float lastAngle;
	
	void  Start (){
		wheelSizeCon = wheelSize*Screen.width/NewMenu.scrWidth;
	}
	
	void  Update (){
		bool held = false;
		foreach(Touch t in Input.touches){
			// Touch y counts from the bottom, so the wheel's square is 10..wheelSizeCon+10 on both axes.
			if ((t.position.x > 10) && (t.position.x < wheelSizeCon+10) && (t.position.y > 10) && (t.position.y < wheelSizeCon+10) && t.phase != TouchPhase.Ended){
				// Degrees about the wheel's centre, counter-clockwise positive.
				float angle = Mathf.Atan2(t.position.y-10-wheelSizeCon/2, t.position.x-10-wheelSizeCon/2)*Mathf.Rad2Deg;
				if (t.phase == TouchPhase.Moved){
					// At most a full turn either way, 24 degrees of steer.
					wheelAngle = Mathf.Clamp(wheelAngle+Mathf.DeltaAngle(lastAngle, angle), -360, 360);
				}
				lastAngle = angle;
				held = true;
			}
		}
		if (!held){
			wheelAngle = Mathf.MoveTowards(wheelAngle, 0, 400*Time.deltaTime);
		}
	}
	
	void  OnGUI (){
		GUI.DrawTexture(new Rect(10,Screen.height-wheelSizeCon-10,wheelSizeCon,wheelSizeCon), wheelTexture);
	}
}

/*
 * Animates a car model's wheels while the object this script is attached to turns. Every frame all
 * four wheels spin about X. The two front wheels also steer toward ±25 degrees, depending on which
 * way the object's own yaw has moved since the last 0.2-second snapshot, and ease back when it has
 * not moved.
 */
using UnityEngine;

public class MenuCarSteerAngle : MonoBehaviour 
{	
	GameObject fw1,fw2,rw1,rw2;	
	float sampleTimer;	
	float lastRotation	;
	float wheelAngle	;
	float wheelXAngle	;
	
	WheelCollider frontWheel1;
	WheelCollider frontWheel2;
	WheelCollider rearWheel1;
	WheelCollider rearWheel2;
	
	bool state1 = true;
	bool state2 = true;
		
	// Use this for initialization
	void Start () 
	{
		// The scene must contain objects with these exact names, or Update has no wheel transforms
		// to set.
		fw1 = GameObject.Find("wheel_front_left")	;
		fw2 = GameObject.Find("wheel_front_right")	;
		rw1 = GameObject.Find("wheel_back_left")	;
		rw2 = GameObject.Find("wheel_back_right")	;		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		sampleTimer -= Time.deltaTime;
		// This is a fixed step per frame rather than per second, so the spin speed follows the
		// frame rate.
		wheelXAngle += 5.6f;
			
		// The current yaw is saved every 0.2 s and the tests below compare against it. Right after
		// each snapshot the difference is near zero, so the straightening branch runs until the
		// object turns past one degree again, which takes about 0.033 s at 30°/s.
		if(sampleTimer < 0)
			{
				sampleTimer = 0.2f;
				lastRotation = transform.rotation.eulerAngles.y		;				
			}
			
			// DeltaAngle takes the short way around, so a change from 359 to 1 reads as +2, not
			// −358.
			if(Mathf.DeltaAngle(lastRotation, transform.rotation.eulerAngles.y) > 1)
			{
				state2 = true;
				// state1 and state2 remember the last turn direction, so switching sides restarts
				// wheelAngle at 0 instead of swinging over from the opposite limit.
				if(state1)
				{
					state1 = false;
					wheelAngle = 0;
				}
			
				// At 60 fps each step is about 0.33 degrees, so the wheels reach 25 in roughly
				// 1.25 s. The test comes before the add, so the angle can pass 25 by up to one
				// step.
				if (wheelAngle < 25)
				{
					wheelAngle += Time.deltaTime * 20;
				}	
				
			}
			else if(Mathf.DeltaAngle(lastRotation, transform.rotation.eulerAngles.y) < -1)
			{
				state1 = true;
				if(state2)
				{
					state2 = false;
					wheelAngle = 0;
				}
			
				if (wheelAngle > -25)
				{
					wheelAngle += -Time.deltaTime * 20;
				}	
				
			}
			else
			{			
				if (wheelAngle > 0)
				{	
					wheelAngle	-= Time.deltaTime * 20	;	
				}				
				else
				{	
					wheelAngle	+= Time.deltaTime * 20	;	
				}	
			}
				fw1.transform.localRotation = Quaternion.Euler (wheelXAngle,wheelAngle,0)	;
				fw2.transform.localRotation = Quaternion.Euler (wheelXAngle,wheelAngle,0)	;	
				rw1.transform.localRotation = Quaternion.Euler (wheelXAngle,0,0)			;
				rw2.transform.localRotation = Quaternion.Euler (wheelXAngle,0,0)			;
	}
}

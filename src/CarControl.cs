/*
 * Drives the car from on-screen touch pedals and the wheel angle kept by SteeringWheelControl.
 * Start finds the four wheel colliders and wheel meshes by name and lays out the gas, brake and
 * direction buttons at the bottom right, scaled from the NewMenu reference size. Each Update reads
 * touches through PedalControl into motor, brake and vState, then turns these into torque,
 * steering, brake lights and engine pitch. OnCollisionEnter ends the game on certain hits; after
 * that PedalControl ignores touches and Update holds the rear brakes. OnGUI draws the buttons from
 * the same three fields.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {
	
	private WheelCollider frontWheel1;
	private WheelCollider frontWheel2;
	private WheelCollider rearWheel1;
	private WheelCollider rearWheel2;
	
	private float motor = 0f;
	public float steer;
	public float brake;
	
	private GameObject frontW1;
	private GameObject frontW2;
	private GameObject backW1;
	private GameObject backW2;
	public float wheelXrotation;
	/// <summary>
	/// Drive direction, 1 forward or -1 reverse, which multiplies the motor torque.
	/// </summary>
	private float vState = 1;
	
	public Texture2D pGasTexture;
	public Texture2D pGasTextureO;
	private Rect pGasPosition;
	public float pGasWidth =70;
	public float pGasHeight =170;
	
	public Texture2D pBrakeTexture;
	public Texture2D pBrakeTextureO;
	private Rect pBrakePosition;
	public float pBrakeWidth =115;
	public float pBrakeHeight =77;
	
	public Texture2D vDTexture;
	private Rect vDPosition;
	public float vDWidth =65;
	public float vDHeight =140;
	
	public Texture2D vRTexture;
	private Rect vRPosition;
	public float vRWidth =65;
	public float vRHeight =140;
	
	
	
	void  Start (){
		// These fixed values replace the inspector values before scaling.
		pBrakeWidth = 70;
		pBrakeHeight = 100;
		frontWheel1 = GameObject.Find("WheelFL").GetComponent<WheelCollider>();
		frontWheel2 = GameObject.Find("WheelFR").GetComponent<WheelCollider>();
		rearWheel1 = GameObject.Find("WheelRL").GetComponent<WheelCollider>();
		rearWheel2 = GameObject.Find("WheelRR").GetComponent<WheelCollider>();
		
		frontW1 = GameObject.Find("Left_Front");
		frontW2 = GameObject.Find("Right_Front");
		backW1 = GameObject.Find("Left_Rear");
		backW2 = GameObject.Find("Right_Rear");
		
		pGasWidth = pGasWidth*Screen.width/NewMenu.scrWidth;
		pGasHeight = pGasHeight*Screen.height/NewMenu.scrHeight;
		
		pBrakeWidth = pBrakeWidth*Screen.width/NewMenu.scrWidth;
		pBrakeHeight = pBrakeHeight*Screen.height/NewMenu.scrHeight;
		
		vDWidth = vDWidth*Screen.width/NewMenu.scrWidth;
		vDHeight = vDHeight*Screen.height/NewMenu.scrHeight;
		
		vRWidth = vRWidth*Screen.width/NewMenu.scrWidth;
		vRHeight = vRHeight*Screen.height/NewMenu.scrHeight;
		
		// GUI rectangles are measured from the top-left, so these put the buttons near the bottom
		// edge; PedalControl tests the same areas with touch positions, which are measured from
		// the bottom.
		pGasPosition = new Rect(Screen.width-pGasWidth-10,Screen.height-pGasHeight-10,pGasWidth,pGasHeight);
		
		pBrakePosition = new Rect(Screen.width-pGasWidth-20-10-pBrakeWidth,Screen.height-pBrakeHeight-10,pBrakeWidth,pBrakeHeight);
		
		vDPosition = new Rect(Screen.width-vDWidth-10,Screen.height-vDHeight-pGasHeight-30,vDWidth,vDHeight);
		
		vRPosition = new Rect(Screen.width-vRWidth-10,Screen.height-vRHeight-pGasHeight-30,vRWidth,vRHeight);
		
	}
	
	void  Update (){
		
		PedalControl();
		// Example: a wheel angle of 90 gives -(90/12)*0.8 = -6 degrees.
		steer = -(SteeringWheelControl.wheelAngle/12f)*0.8f;
		// Adds up a spin angle from the rear wheel's rpm each frame; it only turns the wheel
		// meshes.
		wheelXrotation += rearWheel1.rpm*0.14f;
		
		// motor is 0 or 1, so each wheel gets 20 forward, -20 in reverse, or nothing.
		rearWheel1.motorTorque = 20*vState*motor;
		rearWheel2.motorTorque = 20*vState*motor;
		frontWheel1.motorTorque = 20*vState*motor;
		frontWheel2.motorTorque = 20*vState*motor;
		
		frontWheel1.steerAngle = steer;
		frontWheel2.steerAngle = steer;
		
		rearWheel1.brakeTorque =  100*brake; 
		rearWheel2.brakeTorque =  100*brake; 
		
		// Comes after the pedal brake step, so once the game has ended this value replaces it.
		if (GameControl.EndGameState){
			rearWheel1.brakeTorque = 60f;
			rearWheel2.brakeTorque = 60f;
		}

		// With neither pedal held, a light brake keeps the car from rolling.
		if (motor == 0 && brake == 0 && !GameControl.EndGameState){
			rearWheel1.brakeTorque = 35;
			rearWheel2.brakeTorque = 35;
		}
		
		frontW1.transform.localRotation = Quaternion.Euler(wheelXrotation,steer,0); 
		frontW2.transform.localRotation = Quaternion.Euler(wheelXrotation,steer,0); 
		backW1.transform.localRotation = Quaternion.Euler(wheelXrotation,0,0); 
		backW2.transform.localRotation = Quaternion.Euler(wheelXrotation,0,0); 
		
		// The four brake lamps are found by name every frame and are lit to 8 whenever the brake
		// is outside ±0.1.
		if ((brake <= 0.1f) && (brake >= -0.1f) ){
			GameObject.Find("Lamb1").transform.light.intensity = 0;
			GameObject.Find("Lamb2").transform.light.intensity = 0;
			GameObject.Find("Lamb3").transform.light.intensity = 0;
			GameObject.Find("Lamb4").transform.light.intensity = 0;
		}
		else{
			GameObject.Find("Lamb1").transform.light.intensity = 8;
			GameObject.Find("Lamb2").transform.light.intensity = 8;
			GameObject.Find("Lamb3").transform.light.intensity = 8;
			GameObject.Find("Lamb4").transform.light.intensity = 8;
		}

		// At rest the pitch is (0+3)*0.15 = 0.45; at 10 m/s it is (2.8+3)*0.15 = 0.87.
		transform.audio.pitch = ((rigidbody.velocity.magnitude*0.28f)+3)*0.15f;
		
	}
	
	void PedalControl(){
		foreach(Touch t in Input.touches){
			if (!GameControl.EndGameState){
				// The first touch of the frame clears both pedals, so a pedal stays on only while a
				// touch keeps setting it each frame.
				if (t.fingerId == Input.touches[0].fingerId){
					motor = 0;
					brake = 0;
				}
				if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved){
					// Gas area in touch terms: from pGasWidth+10 to 10 pixels left of the right
					// edge, and from 10 to 10+pGasHeight above the bottom.
					if (t.position.x > Screen.width-10-pGasWidth){
						if (t.position.x < Screen.width-10){
							if (t.position.y > 10 ){
								if (t.position.y < 10+pGasHeight){
									motor = 1;
								}
							}
						}
					}
				}
				
				if (t.phase == TouchPhase.Ended){
					if (t.position.x > (Screen.width-pGasWidth)){
						if (t.position.x < (Screen.width-10)){
							if (t.position.y > (10) ){
								if (t.position.y < (10+pGasHeight)){
									motor = 0;								
								}
							}
						}
					}
				}
				
				
				if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved){
					// This test checks only the horizontal band left of the gas pedal, so a touch
					// at any height in that band presses the brake.
					if (t.position.x > Screen.width-20-pGasWidth-pBrakeWidth){
						if (t.position.x < Screen.width-10-pGasWidth){
							brake = 1;
						}
					}
				}
				if (t.phase == TouchPhase.Ended){
					if (t.position.x > Screen.width-20-pGasWidth-pBrakeWidth){
						if (t.position.x < Screen.width-10-pGasWidth){
							brake = 0;
						}
					}
				}
				
				// Checked only on Began, so a held finger flips the direction once, not every
				// frame; the area sits 30 pixels above the gas pedal.
				if (t.phase == TouchPhase.Began){
					if (t.position.x > Screen.width-10-vDWidth){
						if (t.position.x < Screen.width-10){
							if (t.position.y > pGasHeight+30){
								if (t.position.y < pGasHeight+vDHeight+30){
									if (vState == -1){
										vState = 1;
									}
									else{
										vState = -1;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision col) {
		// Hitting an object named "Barriar" or "E" cuts the motor, ends the game as not complete,
		// and starts the crash sound if it is not already playing.
		if ( col.gameObject.name == "Barriar" || col.gameObject.name == "E"){
			motor = 0;
			GameControl.EndGameState = true;
			GameControl.IsComplete = false;
			if (!GameObject.Find("CrashSound").transform.audio.isPlaying){
				GameObject.Find("CrashSound").transform.audio.Play();
			}
		}
	}
	
	void  OnGUI (){
		if (motor == 1){
			GUI.DrawTexture(pGasPosition, pGasTexture);
		}
		if (motor == 0){
			GUI.DrawTexture(pGasPosition, pGasTextureO);
		}
		if (brake == 1){
			GUI.DrawTexture(pBrakePosition, pBrakeTexture);
		}
		if (brake == 0){
			GUI.DrawTexture(pBrakePosition, pBrakeTextureO);
		}
		
		// The drive or reverse texture is drawn, each in its own rectangle, to show the current
		// vState.
		if(vState == 1){
			GUI.DrawTexture(vDPosition, vDTexture);
		}
		else{
			GUI.DrawTexture(vRPosition, vRTexture);
		}
	}
}

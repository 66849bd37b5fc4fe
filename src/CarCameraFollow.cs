/*
 * Keeps the camera behind the car, which it finds by name, with a damped height. One on-screen
 * button switches between the rear view and a view from the other side, and a second button
 * toggles the car and crash audio. Start scales both button rectangles from the NewMenu reference
 * size, looks up the car, the look-at target and the crash sound, then applies the saved
 * NewMenu.soundState. Update places the camera every frame. OnGUI flips cameraState,
 * rotationDamping and soundStat, which Update and soundControl read.
 */
using UnityEngine;

public class CarCameraFollow : MonoBehaviour {
	
	private Transform car;
	public float distance = 6.57f;
	public float height = 3.35f;
	/// <summary>
	/// The camera button flips the sign of this value, and Update uses it as the yaw interpolation
	/// factor.
	/// </summary>
	private float rotationDamping = 2.07f;
	public float heightDamping = 2.0f;
	public float zoomRatio = 0.5f;
	
	private Transform KameraTakip;
	
	Vector3 rotationVector;
	bool cameraState = false;

	private Rect cCameraPosition;
	public Texture2D textureKamera;
	public float cCameraWidth = 70;
	public float cCameraHeight = 70;
	public GUIStyle gsCamera;

	private Rect cSoundPosition;
	public Texture2D textureSoundOn;
	public Texture2D textureSoundOff;
	public GUIStyle gsSound;
	/// <summary>
	/// Holds the opposite of the current sound state, so passing it to soundControl on each press
	/// toggles the sound.
	/// </summary>
	public bool soundStat = false;
	private Transform crashSound;
	private int durum;
	
	void Start(){
		// Scales from the NewMenu reference size: with a reference width of 800, a width of 70
		// becomes 140 on a 1600-pixel screen.
		cCameraWidth = cCameraWidth*Screen.width/NewMenu.scrWidth;
		cCameraHeight = cCameraHeight*Screen.height/NewMenu.scrHeight;

		cCameraPosition = new Rect(10,10,cCameraWidth,cCameraHeight);

		car = GameObject.Find("Car").transform;
		KameraTakip = GameObject.Find("CameraFollow").transform;

		gsCamera.normal.background = textureKamera;


		cSoundPosition = new Rect(Screen.width-cCameraWidth-10,10,cCameraWidth,cCameraHeight);
		gsSound.normal.background = textureSoundOn;
		crashSound = GameObject.Find("CrashSound").transform;

		soundStat = NewMenu.soundState;
		soundControl(soundStat);
	}
	
	void  Update (){
		// Calculate the current rotation angles
		float wantedRotationAngle = car.eulerAngles.y;
		float wantedHeight = car.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		if (cameraState){
			// With the damping negated, the factor is below zero, which LerpAngle clamps to zero,
			// so the angle stays at the car's yaw plus 180 and the camera faces the car from ahead
			// of it.
			currentRotationAngle = car.eulerAngles.y + 180;
		}
		float currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping  * Time.deltaTime );
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0); 
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = car.position;
		// At yaw θ this puts the camera distance units back along that heading, 6.57 by default;
		// the next step then replaces y with the damped height.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target		
		transform.LookAt (KameraTakip);
		
	}

	void soundControl(bool soundOn){
		if (soundOn){
			gsSound.normal.background = textureSoundOn;
			car.audio.enabled = true;
			crashSound.audio.enabled = true;
			car.audio.volume = 8;
			crashSound.audio.volume = 8;
			// soundStat is set to the opposite of the state just applied, so the next press
			// reverses it.
			soundStat = false;
			NewMenu.soundState = true;
		}
		else{
			gsSound.normal.background = textureSoundOff;
			car.audio.enabled = false;
			crashSound.audio.enabled = false;
			soundStat = true;
			NewMenu.soundState = false;
		}
	}

	void OnGUI(){
		if (GUI.Button(cCameraPosition,string.Empty,gsCamera)){
			rotationDamping = -rotationDamping;
			if (cameraState){
				cameraState = false;
				transform.rotation = Quaternion.Euler(transform.rotation.x,transform.rotation.y-180,transform.rotation.z);
			}
			else{
				cameraState = true;
				transform.rotation = Quaternion.Euler(transform.rotation.x,transform.rotation.y,transform.rotation.z);
			}
		}
		
		if (GUI.Button(cSoundPosition,string.Empty,gsSound)){
			soundControl(soundStat);
		}
	}
}

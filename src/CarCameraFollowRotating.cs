/*
 * Spins the camera in place: each frame the yaw grows by 40 degrees per second, the height eases
 * toward the car's height plus the offset, and x and z stay unchanged.
 */
using UnityEngine;

public class CarCameraFollowRotating : MonoBehaviour {
	private Transform car;
	private float rotationAngle = 0f;
	public float  height = 3.35f;
	public float heightDamping = 2.0f;
	
	void Start(){
		car = GameObject.Find("Car").transform;
	}
	
	void Update (){
		
		// Calculate the current rotation angles
		float wantedHeight = car.position.y + height;
		
		// After 9 seconds this reaches 360; the angle keeps growing without wrapping.
		rotationAngle += Time.deltaTime * 40f;
		
		float currentHeight = transform.position.y;
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

		transform.rotation = Quaternion.Euler(0,rotationAngle,0);
	}

	void OnGUI(){

	}
}

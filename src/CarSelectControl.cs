/*
 * Turns the scene's "Plane" object into the player car. Awake renames it "Car" and moves it to
 * StartPosition before any Start runs, so scripts that find "Car" in Start see it. Start then
 * paints both truck bodies with the material chosen in NewMenu.
 */
using UnityEngine;

public class CarSelectControl : MonoBehaviour {
	private GameObject currentCar;
	public Material postColor;
	public int id;
	private Transform currentCarBody;
	private Transform currentCarBody1;
	
	void  Awake (){
		postColor = NewMenu.sendColor;
		currentCar = GameObject.Find("Plane");
		currentCar.name = "Car";
		currentCar.tag="Untagged";
		currentCarBody = GameObject.Find("TruckBody").transform;
		currentCarBody1 = GameObject.Find("TruckBody1").transform;
		currentCar.transform.position = GameObject.Find("StartPosition").transform.position;
	}
	
	void  Start (){
		currentCarBody.renderer.material = postColor;
		currentCarBody1.renderer.material = postColor;
	}
}

/*
 * Reapplies carColor to the first material of this object's renderer every frame.
 */
using UnityEngine;

public class CarColor : MonoBehaviour {
	public Color carColor;
	private Renderer carRenderer;
	
	void  Awake (){
		carRenderer = gameObject.GetComponent<Renderer>();
	}
	
	void  Update (){
		carRenderer.materials[0].color = carColor;
	}
}

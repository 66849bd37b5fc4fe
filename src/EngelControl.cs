using UnityEngine;

public class EngelControl : MonoBehaviour {
	public float katsayi =1 ;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 67.5*katsayi degrees a second about local x; a negative katsayi reverses it.
		transform.Rotate(new Vector3(90,0,0)*Time.deltaTime*0.75f*katsayi);
	}
}

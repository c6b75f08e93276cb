/*
 * Pans the object sideways with device tilt, averaging each accelerometer reading with the
 * previous one, and keeps it aimed at camTarget.
 */
using UnityEngine;

public class acceleratcamera : MonoBehaviour {

	private Vector2 lastAccel = Vector2.zero;
	private Vector2 startPos = Vector2.zero;

	private Vector2 toPos = Vector2.zero;
	
	[SerializeField] public Transform camTarget;
	
	
	// Use this for initialization
	void Start () {
	 startPos = new Vector2(transform.position.x, transform.position.y);
	}
	
	// Update is called once per frame
	void Update () {
		

		toPos = new Vector2(  (lastAccel.x+Input.acceleration.x)/2,(lastAccel.y+Input.acceleration.y)/2  ); 
		lastAccel = new Vector2(Input.acceleration.x, Input.acceleration.y);
		
		// A smoothed x of 0.5 places the object 0.1 below its start x.
		transform.position = new Vector3( toPos.x*(-4f/20)+startPos.x, transform.position.y, transform.position.z);
	
		transform.LookAt(camTarget);
	}
}

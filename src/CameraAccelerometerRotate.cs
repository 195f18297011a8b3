/*
 * Tilts this object by the accelerometer each frame, adding each acceleration axis times
 * rotationAmount to the starting local angles; x acceleration 0.5 with amount 15 adds 7.5 degrees.
 */
using UnityEngine;

public class CameraAccelerometerRotate : MonoBehaviour {

	
	private Vector3 camRot;
	private Vector3 newRot;
	private Vector3 currentRot;
	public int rotationAmount = 15;
	private GameObject pivot;
	
	void Start()
	{
		pivot = GameObject.Find("MainCar");
		currentRot = transform.localEulerAngles;
	}
	
	void Update()
	{
		camRot = new Vector3(Input.acceleration.x * rotationAmount, Input.acceleration.y *rotationAmount, Input.acceleration.z * rotationAmount);
  		newRot = currentRot + camRot;
  		
  		transform.localEulerAngles = newRot;
  		
  		
		
	}
	
}

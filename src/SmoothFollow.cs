using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	private LevelManager levelManager;
	private GeneralScript generalScript;
	private float[] zPosition = {0.0f, 1.2f, 2.6f, 0.3f, 22.0f, -205.0f, 203.5f, -15.0f, 90.7f, -41.2f, 48.5f, 1.2f, -1.45f};
	private float tempPosition;
	
	private Transform finish;
		
	void Start () {
		// With no target assigned in the Inspector, the car is looked up by name, so the scene
		// needs an object called "MainCar".
		if (!target)
        {			
			target = GameObject.Find("MainCar").GetComponent<Transform>();
		}
		
	}
	
	void LateUpdate () {
			// Early out if we don't have a target
	        if (!target) return;
			
	
	        // Calculate the current rotation angles
	        float wantedRotationAngle = target.eulerAngles.y;
	        float wantedHeight 		 = target.position.y + height;
	
	        float currentRotationAngle = transform.eulerAngles.y;
	        float currentHeight 		= transform.position.y;
	
	        // Damp the rotation around the y-axis
	        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
	        // Damp the height
	        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
	        // Convert the angle into a rotation
	        Quaternion currentRotation = Quaternion.Euler (15, 20, 0);
	
	        // Set the position of the camera on the x-z plane to:
	        transform.position = target.position;
			// The camera sits distance units behind the car along the fixed rotation's forward
			// axis, before its height is overridden.
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
			
			// Always look at the target
			Ray ray = new Ray(target.position, new Vector3(transform.position.x - 1.5f, transform.position.y, transform.position.z) - target.position);
			float maxDistance = Vector3.Distance(target.position, transform.position);
			
			RaycastHit hit;
			
				// Layer mask 1 is the Default layer only. If geometry on it lies between car and
				// camera, the camera is pulled in to the hit point so it is not blocked.
				if (Physics.Raycast(ray, out hit, maxDistance, 1))
				{
					transform.position = new Vector3(hit.point.x, currentHeight, hit.point.z);
				}
				transform.LookAt(target);
			

	}
}

/*
 * Places this camera at a fixed offset from the object named MainCar, easing only its height, and
 * gives it a fixed rotation. The target is looked up one second after Start and after each enable.
 * LateUpdate does nothing until the target is set.
 */
using UnityEngine;
 
[AddComponentMenu("Camera-Control/Smooth Follow C#")]
 
public class SmoothFollowTitle : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	private LevelManager levelManager;
	private GeneralScript generalScript;
	private float[] zPosition = {0.0f, 1.2f, 2.6f, 0.3f, 22.0f, -205.0f, 203.5f, -15.0f, 90.7f, -41.2f, 48.5f, 1.2f, -1.45f};
	private float tempPosition;
	
	private Transform finish;
		
	void Start () {
		
		// OnEnable runs before Start, so on first activation takeTarget is scheduled twice; both
		// calls find the same object.
		Invoke("takeTarget", 1.0f);
		generalScript = GameObject.Find("GeneralScript").GetComponent<GeneralScript>();
		
	}
	
	void OnEnable () {
		
		Invoke("takeTarget", 1.0f);
		generalScript = GameObject.Find("GeneralScript").GetComponent<GeneralScript>();
		
	}
	
	void takeTarget()
	{
		target = GameObject.Find("MainCar").transform;
	}
	
	void LateUpdate () {
			// Early out if we don't have a target
	        if (!target)
	            return;
	
	        // Calculate the current rotation angles
	        float wantedRotationAngle = target.eulerAngles.y;
	        // Height eases toward the target's height plus height: with heightDamping 2 and a 0.02
	        // s frame it closes 4 percent of the gap per frame.
	        float wantedHeight 		 = target.position.y + height;
	
	        float currentRotationAngle = transform.eulerAngles.y;
	        float currentHeight 		= transform.position.y;
	
	        // Damp the rotation around the y-axis
	        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
	        // Damp the height
	        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
	        // Convert the angle into a rotation
	        Quaternion currentRotation = Quaternion.Euler (0, -35, 0);
	
	        // Set the position of the camera on the x-z plane to:
	        transform.position = new Vector3(target.position.x+3, target.position.y, target.position.z);
			// The yaw of -35 degrees turns forward into about (-0.57, 0, 0.82), so with distance
			// 10 the camera sits near x + 8.74 and z - 8.19 from the target.
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
			
			// The rotation is set directly rather than aimed at the target, so the view angle
			// stays fixed whatever the target does.
			transform.rotation = Quaternion.Euler(8, -25, 0);
			
			Ray ray = new Ray(target.position, new Vector3(transform.position.x - 1.5f, transform.position.y, transform.position.z) - target.position);
			float maxDistance = Vector3.Distance(target.position, transform.position);
			Debug.DrawLine(ray.origin, new Vector3(transform.position.x - 1f, transform.position.y, transform.position.z), Color.blue);
			
			RaycastHit hit;
			
				if (Physics.Raycast(ray, out hit, maxDistance, 1))
				{
				}
			

	}
}

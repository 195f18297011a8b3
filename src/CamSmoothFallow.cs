using UnityEngine;
 
public class CamSmoothFallow : MonoBehaviour {
	
	public Transform target;
	public Transform[] CarList;
	public int showNo;
	private float wantedRotationAngle;
	public float rot;
	private Vector3 lastPos = new Vector3(0,0,0);
	public float distance = 10.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	private Vector3 currentVelocity = new Vector3(0,0,0);
	
	
	void Start () {
		
	}
	
	void LateUpdate () {

		// CarList must hold an entry at showNo. A null entry makes the early return below apply.
		target = CarList[showNo];
		
		// Early out if we don't have a target
		if (!target)
			return;

		// This is computed from movement since last frame but never used. The first frame measures
		// from the origin.
		Vector3 currentVelocity = (target.position - lastPos)/Time.deltaTime;
		currentVelocity.y = 0.0f;
		
		lastPos = target.position;

		rot+= Time.deltaTime;
		// The bearing grows 10 degrees per second from -45, so the camera circles the car slowly.
		// It resets when the car changes.
		wantedRotationAngle = ((-45)-rot *10);
		float wantedHeight = 1.5f;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		currentRotationAngle = wantedRotationAngle;
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		Vector3 wantedPosition = target.position;
		wantedPosition -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera

		wantedPosition.y = currentHeight;
		
		
		// A lerp factor of 10 × deltaTime closes about 16% of the gap each frame at 60 fps.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime *10.0f);

		// Always look at the target
		Vector3 fixPosition = target.position;
		// The camera looks at a fixed 0.25 height rather than the car's own y.
		fixPosition.y = 0.25f;
		
		transform.LookAt (fixPosition);
		
		

	}
	

	
	void OnGUI()
	{
		
		if(GUI.Button(new Rect(Screen.width*.5f, Screen.height -50, 100, 50), ">"))
		{
			showNo--;
			rot = 0;
		}
		if(GUI.Button(new Rect(Screen.width*.5f - 100, Screen.height -50, 100, 50), "<")) 
		{	
			showNo++;	
			
			// The ">" button can go below 0 and is only clamped afterwards. "<" steps back at the
			// end of the list.
			if(showNo >= CarList.Length)
			{
				showNo--;
			}
			rot = 0;
		}
		
		// The hard upper clamp of 11 assumes up to 12 cars, and it is applied after the CarList
		// bound check.
		showNo = Mathf.Clamp(showNo, 0, 11);
	}	
}

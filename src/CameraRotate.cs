/*
 * Orbits this camera around the object named Plat. A mouse drag or touch move sets the spin
 * directly. After release the spin decays until it is within 0.3 degrees a frame, then it snaps to
 * a constant 0.3-degree spin in the direction of its sign. Pitch is then clamped and roll zeroed
 * every frame.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour {

	private GeneralScript generalScript;
	private Vector3 newRot = Vector3.zero;
	private Vector3 currentRotRight = new Vector3(0f, 0.3f, 0f);
	private Vector3 currentRotLeft = new Vector3(0f, -0.3f, 0f);
	private Vector3 limitRotation;
	private GameObject platforma;
	private Vector3 currentRot;
	private bool isRotatingByHand;
	

	void Start () 
	{
		generalScript = GameObject.Find("GeneralScript").GetComponent<GeneralScript>();
		
		// Plat is looked up after 0.1 s, so until then nothing orbits, but the pitch clamp still
		// runs.
		Invoke("initializare", 0.1f);
	}
	
	void OnEnable()
	{
		Invoke("initializare", 0.1f);
	}
	
	void initializare()
	{
		currentRot = currentRotRight;
		platforma  = GameObject.Find("Plat");
	}
	
	void LateUpdate () 
	{ 

		if (Input.touchCount > 0)
        {
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				 newRot = Vector3.zero;
			}
		}
        if (Input.GetMouseButton (0))
        {
        	
            isRotatingByHand = true;
        	
            newRot = new Vector3(-Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse X"));
            
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                newRot = new Vector3(-Input.GetTouch(0).deltaPosition.y * 0.01f, Input.GetTouch(0).deltaPosition.x * 0.1f);
            }

        } 
        else
        {
            // A drag that leaves y at 2 decays by one percent a frame and reaches 0.3 after about
            // 189 frames.
            newRot *= 0.99f;
        }

        
        if(newRot.y >= -0.3f && newRot.y <= 0.3f)
        {
    		isRotatingByHand = false;
			
			if(newRot.y >= -0.3f && newRot.y < 0.0f)
			{
				currentRot = currentRotLeft;
				print("rotating left");
			}
			else if(newRot.y > 0.0f && newRot.y <= 0.3f)
			{
				currentRot = currentRotRight;
				print("rotating right");
			}

		}
        
        
			if(platforma != null)
			{
				if(!isRotatingByHand)
				{
					newRot = currentRot;
				} 
				
				transform.RotateAround(platforma.transform.position, Vector3.up, newRot.y);
			}
			
			limitRotation = transform.eulerAngles;
			limitRotation.z = 0f;
			// eulerAngles.x lies between 0 and 360, so a value above 150 (looking up) resets to 0,
			// and a value from 10 to 150 is held at 10.
			if(transform.eulerAngles.x < 0f || transform.eulerAngles.x > 150f)
			{
				limitRotation.x = 0f;
			}
			
			if(transform.eulerAngles.x > 10f)
			{
				if(transform.eulerAngles.x < 150f)
				{
					limitRotation.x = 10f;
				}
				
			}
			
			transform.eulerAngles = limitRotation;
	}
	
	
	
	
}

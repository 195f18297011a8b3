/*
 * Shrinks this object by five percent while the pointer is on a collider with the same name, found
 * by a camera ray against layer mask 4096. With touches, the scale is updated every frame. With
 * the mouse, a hit only changes scale when Fire1 is released, and a miss restores it every frame.
 */
using UnityEngine;

public class ButtonPress : MonoBehaviour {
 
  	private float scale = 0.05f;
	private GameObject mainCamera;
  	private float currentScale;
  	private float percent;
  	private float newScale;
  	public static bool wasScaled;
  	
  	void Start()
  	{
  		mainCamera = GameObject.Find("Main Camera");
  		currentScale = transform.localScale.x;
  		// The shrink is relative: a start scale of 2 gives percent 0.1 and newScale 1.9.
  		percent = currentScale*scale;
  		newScale = currentScale - percent;
  	}
  	
  	
  	void Update()
  	{
  		
  		if (Input.touchCount > 0)
		{
			Touch screenTouch = Input.GetTouch(0);
			RaycastHit hit;
			Ray ray = mainCamera.camera.ScreenPointToRay(screenTouch.position);
			
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, 4096))
			{
				// Matching is by name, so any same-named collider on that layer counts as this
				// button.
				if(hit.collider.name == transform.gameObject.name)
				{
		   			transform.localScale = new Vector3(newScale, newScale, newScale);
		   		}
		   		else
		   		{
		   			transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		   		}
		   	}
		   	else
		   	{
		   		transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		   	}
		}
		
		else
		{  		
  			RaycastHit hit;
			Ray ray = mainCamera.camera.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, 4096))
			{
				if (Input.GetButtonUp("Fire1"))
		        {
		   			if(hit.collider.name == transform.gameObject.name)
		   			{
		   				transform.localScale = new Vector3(newScale, newScale, newScale);
		   			}
		   			else
		   			{
		   				transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		   			}
		   		}
		   	}
		   	else
		   	{
		   		transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		   	}
  		}
  	}
 }

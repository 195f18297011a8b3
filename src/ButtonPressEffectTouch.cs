/*
 * Shows a pressed state by shrinking the uniform scale by a fixed 0.1 while the pointer is over or
 * held on the object, and restores it on exit or release. The mouse events only set a flag, and
 * Update applies the matching scale every frame.
 */
using UnityEngine;

public class ButtonPressEffectTouch : MonoBehaviour {
 
  	private float amount = 0.1f;
	private GameObject mainCamera;
  	private float currentScale;
  	private float percent;
  	private float newScale;
  	private bool wasPressed;
  	
  	void Start()
  	{
  		mainCamera = GameObject.Find("Main Camera");
		
  		currentScale = transform.localScale.x;
  		// The shrink is absolute, not relative: a scale of 1 becomes 0.9, and a scale of 0.1 or
  		// less becomes zero or negative.
  		newScale = currentScale - amount;
  	}
  	
  	
  	void Update()
  	{
  		
  		if(wasPressed)
  		{
  			transform.localScale = new Vector3(newScale, newScale, newScale);
  		}
  		else
		{
			transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		}
		
		
  	}
  	
  	void OnMouseEnter()
  	{
  		// The base scale is read again only while the button is not shrunk, so a press after an
  		// enter keeps the same base.
  		if(!wasPressed)
  		{
  			currentScale = transform.localScale.x;
  			newScale = currentScale - amount;
  		}
  		wasPressed = true;
  		
  		Debug.Log("Entered"); 
  	}
  	
  	void OnMouseDown()
  	{
  		if(!wasPressed)
  		{
  			currentScale = transform.localScale.x;
  			newScale = currentScale - amount;
  		}
  		wasPressed = true;
  		
  		Debug.Log("Entered"); 
  	}
  	
  	void OnMouseExit()
  	{
  		wasPressed = false;
  		Debug.Log("Left"); 
  	}
  	
  	void OnMouseUp()
  	{
  		wasPressed = false;
  		
  		Debug.Log("Left"); 
  	}
  }

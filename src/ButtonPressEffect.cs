using UnityEngine;

public class ButtonPressEffect : MonoBehaviour {
 
  	private float amount = 0.05f;
	private GameObject mainCamera;
  	private float currentScale;
  	private float percent;
  	private float newScale;
  	private bool wasPressed;
  	
  	void Start()
  	{
  		mainCamera = GameObject.Find("Main Camera");
		
  		currentScale = transform.localScale.x;
  		// A fixed 0.05 is taken off, not a percentage, so a scale at or below 0.05 turns zero or
  		// negative.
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
  	}
  	
  	void OnMouseDown()
  	{
  		if(!wasPressed)
  		{
  			currentScale = transform.localScale.x;
  			newScale = currentScale - amount;
  		}
  		wasPressed = true;
  	}
  	
  	void OnMouseExit()
  	{
  		wasPressed = false;
  	}
  	
  	void OnMouseUp()
  	{
  		wasPressed = false;
  	}
  }

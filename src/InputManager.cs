using UnityEngine;

public class InputManager {

	/// <summary>
	/// The arrow keys accelerate and brake, space fires, and the device's sideways tilt steers.
	/// </summary>
	public static void GetInputValues(out int accelerate, out int brake, out bool fire, out float tiltAmount)
	{
		accelerate = Input.GetKey(KeyCode.UpArrow) ? 1 : 0;
		brake = Input.GetKey(KeyCode.DownArrow) ? 1 : 0;
		fire = Input.GetKey(KeyCode.Space);
		tiltAmount = Input.acceleration.x;
	}
}

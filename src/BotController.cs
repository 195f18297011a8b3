/*
 * Drives a car with wheel colliders from a small input holder, and keeps the visible wheel meshes
 * and their suspension animations in step with the physics. Awake sets engine limits from
 * per-level tables and freezes each wheel's clip so it can be scrubbed by hand. Each Update sets
 * the accelerate input from the auto flag, tilts the body by torque, runs WheelActions on the four
 * wheels, and only then recomputes engine RPM from the rear wheels. Speed along world z is
 * published through a static field.
 */
using UnityEngine;

public class BotController : MonoBehaviour {
	
	
	public static float carVelocity = 0;
	private LevelManager levelManager;
	private Inputer inputer;
	private ButtonsManager buttonsManager;
	private GeneralScript generalScript;
	
	public static bool stopCar;
	public static bool destroyCar;
	public static string currentDamage;
	
	/// <summary>
	/// The three tables are indexed by GeneralScript.currentlevel, so that value must stay between
	/// 0 and 30; level 3, for example, gives maxRPM 310 and force 38.
	/// </summary>
	private int[] motorRpmForBot = {0, 500, 300, 310, 310, 320, 320, 330, 330, 340, 340, 250, 250, 260, 260, 270, 270, 280, 280, 290, 290, 300, 300, 310, 310, 320, 320, 330, 330, 340, 340};
	private int[] motorForceForBot = {0, 70, 38, 38, 39, 39, 40, 41, 42, 43, 44, 45, 45, 46, 46, 47, 47, 48, 48, 49, 49, 50, 50, 51, 51, 52, 52, 53, 53, 54, 54};
	private int[] rotiBrakeForceForBot = {0, 38, 38, 38, 39, 39, 40, 41, 42, 43, 44, 45, 45, 46, 46, 47, 47, 48, 48, 49, 49, 50, 50, 51, 51, 52, 52, 53, 53, 54, 54};
	
	public Transform steeringWheel;
	public Transform rayCastOrigin;
	public Transform rayCastDestination;
	
	
	public Wheel wheelFL;
	public Wheel wheelFR;
	public Wheel wheelRL;
	public Wheel wheelRR;
	public Engine engine;
	
	public bool drawRays;
	
	public float life;
	private float brakeTime;
	private float timeDamage;
	
	private int wheelsOnAir;
	private bool readyToLand;
	
	private bool accSoundIsPlaying;
	private bool levelFinish;
	public bool auto;
	void Awake () 
	{
		
		stopCar = false;
		rigidbody.centerOfMass = transform.FindChild("CenterOfMass").transform.localPosition;
		
		inputer = new Inputer();
		wheelFL.anim.Play();
		// Playing the clip and then setting its speed to zero holds it at a pose that WheelActions
		// moves by writing its time directly.
		wheelFL.anim["Take 001"].speed = 0.0f;
		wheelFR.anim.Play();
		wheelFR.anim["Take 001"].speed = 0.0f;
		wheelRL.anim.Play();
		wheelRL.anim["Take 001"].speed = 0.0f;
		wheelRR.anim.Play();
		wheelRR.anim["Take 001"].speed = 0.0f;
		
		engine.maxRPM = motorRpmForBot[GeneralScript.currentlevel];
		engine.force = motorForceForBot[GeneralScript.currentlevel];
		
	}
	
	public void AutoAceelerate()
	{
		auto = true;
	}
	
	public void ManualAccelerate()
	{
		auto = false;
	}
	void Update () 
	{	
		wheelsOnAir = 0;
		
		if(auto)
		{
			inputer.accelerate = 1;
		}
		else
		{
			inputer.accelerate = 0;
		}
		
		carVelocity = rigidbody.velocity.z;
		// Torque about z opposes the tilt input; a tilt of 0.5 adds -50000.
		rigidbody.AddTorque(0.0f, 0.0f, -inputer.tiltAmount * 100000.0f);
		WheelActions(wheelFL);
		WheelActions(wheelFR);
		WheelActions(wheelRL);
		WheelActions(wheelRR);
		// RPM is updated after the wheels are driven, so the maxRPM test in WheelActions sees last
		// frame's value.
		engine.RPM = CalcEngineRPM();
		
	}
	
	
	private float CalcEngineRPM ()
	{
		// Averages the two rear wheels only; 300 and 320 give 310.
		return (wheelRL.collider.rpm + wheelRR.collider.rpm) * 0.5f;
	}
	
	private void WheelActions (Wheel wheel)
	{
		float motorTorque = 0;
		float brakeTorque = 0;
		float dist = 0;
		
		// Motor torque is zero once RPM reaches maxRPM, so driving force stops there until RPM
		// drops back below it.
		if (inputer.accelerate > 0 && engine.RPM < engine.maxRPM)
		{
			motorTorque = engine.force;
		}
		
		else
			motorTorque = 0;
		
		if (inputer.brake > 0)
		{
			brakeTorque = engine.brakeForce;

		}
		
		else
			brakeTime = 0;
		
		wheel.collider.motorTorque = motorTorque;
		wheel.collider.brakeTorque = brakeTorque;
		
		RaycastHit hit;
		
		Vector3 wheelPos = wheel.collider.transform.TransformPoint(wheel.collider.center);
		
		// The ray is cast down from the collider centre as far as the suspension travel plus the
		// radius, the furthest the tyre bottom can reach.
		if (Physics.Raycast(wheelPos, -wheel.collider.transform.up, out hit, wheel.collider.suspensionDistance + wheel.collider.radius))
		{
			wheel.transform.position = hit.point + wheel.collider.transform.up * wheel.collider.radius;
			Debug.DrawLine(wheel.collider.transform.position, hit.point + wheel.collider.transform.up * wheel.collider.radius, Color.red);
			dist = Vector3.Distance (wheelPos, hit.point + wheel.collider.transform.up * wheel.collider.radius);
		}
		
		else
		{
			wheel.transform.position = wheelPos - (wheel.collider.transform.up * wheel.collider.suspensionDistance);
			Debug.DrawLine(wheelPos, wheelPos - (wheel.collider.transform.up * wheel.collider.suspensionDistance), Color.red);
			dist = Vector3.Distance (wheelPos, wheelPos - (wheel.collider.transform.up * wheel.collider.suspensionDistance));
		}
		
		// Turns suspension compression into a 0 to 100 percentage: with suspensionDistance 0.2,
		// dist 0.2 gives 0 and dist 0.05 gives 75; a wheel in the air gives 0.
		float time = 100 - dist * 100 / wheel.collider.suspensionDistance;
		
		wheel.anim["Take 001"].time = (wheel.anim["Take 001"].length / 100) * time;
		
		wheel.transform.rotation = wheel.collider.transform.rotation * Quaternion.Euler(wheel.rotationValue, wheel.collider.steerAngle, 0);
        // Converts rpm to degrees: one rpm is 360 degrees per 60 seconds, so 100 rpm adds 600
        // degrees a second.
        wheel.rotationValue += wheel.collider.rpm * 6 * Time.deltaTime;
	}
	
	[System.Serializable]
	public class Wheel
	{
	    public Transform transform;
	    public WheelCollider collider;
	    public Animation anim;
	    public float rotationValue;
	}
	
	[System.Serializable]
	public class Engine
	{
		public float force;
		public float brakeForce;
		public float maxRPM;
		public float RPM;
	}
	
	public class Inputer
	{
		public int brake;
		public int accelerate;
		public bool fire;
		public float tiltAmount;
		
		
		public void SetInput ()
		{
			InputManager.GetInputValues(out accelerate, out brake, out fire, out tiltAmount);
		}
	}
}

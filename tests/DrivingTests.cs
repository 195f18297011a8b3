/*
 * Checks car, camera, turntable and tilt behaviour by driving real scenes frame by frame. Each
 * scene test starts with Play.Open, which restores every recorded static to its startup value and
 * clears input, then uses Scenes.Run commands such as "frames N", "drag", "click" or "tilt" to
 * step the game before asserting on transforms and components. Two helpers turn rotations into
 * comparable numbers. Test parallelization is turned off for the assembly because the tests share
 * static game state and input.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrivingTests
{
	/// <summary>
	/// Signed shortest turn from one yaw to another, in (-180, 180]; adding 540 keeps the C#
	/// remainder non-negative, e.g. from 350 to 10 gives -340 % 360 = -340, then 200 % 360 = 200,
	/// then 20.
	/// </summary>
	static float Turn(float from, float to) { return ((to - from) % 360 + 540) % 360 - 180; }

	/// <summary>
	/// Distance between the eye's forward unit vector and the unit direction to the target, so 0
	/// means it looks straight at the target.
	/// </summary>
	static float Aim(Transform eye, Vector3 target) { return Vector3.Distance(eye.rotation * Vector3.forward, (target - eye.position).normalized); }

	[Fact]
	public void BotTakesItsLevelRowAndDrivesWhileUnderMaxRpm()
	{
		Play.Open("Level");
		// Set before the first frame so the bot reads level 2's values, which the test expects to
		// be a max RPM of 300 and a force of 38.
		GeneralScript.currentlevel = 2;
		Scenes.Run("frames 1");
		BotController bot = GameObject.Find("BotCar").GetComponent<BotController>();
		Assert.Equal(GameObject.Find("CenterOfMass").transform.localPosition, bot.rigidbody.centerOfMass);
		Assert.All(new[] { bot.wheelFL, bot.wheelFR, bot.wheelRL, bot.wheelRR }, w => Assert.Equal(0f, w.anim["Take 001"].speed));
		Assert.Equal((300f, 38f), (bot.engine.maxRPM, bot.engine.force));
		Assert.Equal(38f, bot.wheelFL.collider.motorTorque);
		// With both rear wheels at the 300 maximum, torque is cut within two frames.
		bot.wheelRL.collider.rpm = bot.wheelRR.collider.rpm = 300;
		Scenes.Run("frames 2");
		Assert.Equal(0f, bot.wheelFL.collider.motorTorque);
		// Only the left rear wheel drops below the maximum, and the test expects torque to come
		// back even though the right rear wheel is still at 300.
		bot.wheelRL.collider.rpm = 290;
		Scenes.Run("frames 2");
		Assert.Equal(38f, bot.wheelFL.collider.motorTorque);
		// Play.Open cleared all keys, so in manual mode there is no accelerate input and torque
		// falls to 0.
		bot.ManualAccelerate();
		Scenes.Run("frames 1");
		Assert.Equal(0f, bot.wheelRR.collider.motorTorque);
		bot.AutoAceelerate();
		// A velocity of (0, 0, 12) has magnitude 12, which the test expects carVelocity to report.
		bot.rigidbody.velocity = new Vector3(0, 0, 12);
		Scenes.Run("frames 1");
		Assert.Equal((38f, 12f), (bot.wheelRR.collider.motorTorque, BotController.carVelocity));
	}

	[Fact]
	public void BotWheelsSitOnTheGroundOrHangAtFullTravelAndSpinWithRpm()
	{
		Play.Open("Level");
		Scenes.Run("frames 1");
		BotController bot = GameObject.Find("BotCar").GetComponent<BotController>();
		// On the ground the wheel sits at y 0.4 and its suspension animation rests a third of the
		// way in.
		Assert.Equal(0.4f, bot.wheelFL.transform.position.y, 3);
		Assert.Equal(1 / 3f, bot.wheelFL.anim["Take 001"].time, 3);
		// Lifting the car clear of the ground lets the wheel hang at full travel, with the
		// animation back at time 0.
		bot.transform.position = new Vector3(4, 5, 10);
		Scenes.Run("frames 1");
		Assert.Equal(4.7f, bot.wheelFL.transform.position.y, 3);
		Assert.Equal(0f, bot.wheelFL.anim["Take 001"].time, 3);
		bot.wheelFL.collider.rpm = 60;
		float turned = bot.wheelFL.rotationValue;
		Scenes.Run("frames 1");
		// 60 rpm is 360 degrees a second, so a 6 degree step implies one frame of a sixtieth of a
		// second.
		Assert.Equal(6f, bot.wheelFL.rotationValue - turned, 3);
	}

	[Fact]
	public void TitleCameraFollowsTheCarFromAFixedAngleAfterOneSecond()
	{
		Play.Open("Main");
		Transform camera = GameObject.Find("Main Camera").transform;
		Scenes.Run("frames 55");
		// For the first 55 frames the camera holds its start position.
		Assert.Equal(new Vector3(0, 3, -10), camera.position);
		Scenes.Run("frames 10");
		Assert.Equal("(8.00, 335.00, 0.00)", camera.eulerAngles.ToString());
		// By frame 65 it looks from a fixed (8, 335, 0) angle at an offset from the car.
		Assert.Equal((8.74f, -8.19f), (MathF.Round(camera.position.x, 2), MathF.Round(camera.position.z, 2)));
		GameObject.Find("MainCar").transform.position = new Vector3(10, 0.5f, 0);
		Scenes.Run("frames 1");
		// Moving the car 10 units along x moves the camera by the same 10, from 8.74 to 18.74.
		Assert.Equal(18.74f, camera.position.x, 2);
	}

	[Fact]
	public void TurntableOrbitsThePlatformAndKeepsTheWayItWasDragged()
	{
		Play.Open("Main");
		Transform turntable = GameObject.Find("Turntable").transform;
		Scenes.Run("frames 10");
		float yaw = turntable.eulerAngles.y;
		Vector3 around = turntable.position - GameObject.Find("Plat").transform.position;
		Scenes.Run("frames 1");
		// The turntable turns 0.3 degrees each frame and carries its position around the platform
		// by the same angle.
		Assert.Equal(0.3f, Turn(yaw, turntable.eulerAngles.y), 3);
		Assert.Equal((Quaternion.AngleAxis(0.3f, Vector3.up) * around).ToString(), turntable.position.ToString());
		yaw = turntable.eulerAngles.y;
		Scenes.Run("drag -5 0");
		Assert.Equal(-5f, Turn(yaw, turntable.eulerAngles.y), 3);
		Scenes.Run("frames 300");
		yaw = turntable.eulerAngles.y;
		Scenes.Run("frames 1");
		// After a leftward drag, the idle spin continues in the dragged direction at -0.3 per
		// frame.
		Assert.Equal(-0.3f, Turn(yaw, turntable.eulerAngles.y), 3);
		turntable.rotation = Quaternion.Euler(30, 0, 5);
		Scenes.Run("frames 1");
		// Pitch is held between 0 and 10 and roll is zeroed: 30 comes back as 10, and -20 (read as
		// 340) comes back as 0.
		Assert.Equal((10f, 0f), (MathF.Round(turntable.eulerAngles.x, 3), MathF.Round(turntable.eulerAngles.z, 3)));
		turntable.rotation = Quaternion.Euler(-20, 0, 0);
		Scenes.Run("frames 1");
		Assert.Equal(0f, turntable.eulerAngles.x, 3);
	}

	[Fact]
	public void ShowroomCirclesTheChosenCarAndTheGuiPicksAnotherWithinTheList()
	{
		Play.Open("Main");
		Transform showroom = GameObject.Find("Showroom").transform;
		CamSmoothFallow fallow = showroom.gameObject.GetComponent<CamSmoothFallow>();
		Scenes.Run("frames 120");
		Assert.Equal(0f, Aim(showroom, new Vector3(0, 0.25f, 0)), 3);
		float yaw = showroom.eulerAngles.y;
		Scenes.Run("frames 6");
		// Six frames turn the showroom about -1 degree, checked to whole degrees.
		Assert.Equal(-1f, Turn(yaw, showroom.eulerAngles.y), 0);
		Scenes.Run("click 350 25");
		Scenes.Run("frames 1");
		Assert.Equal("SecondCar", fallow.target.name);
		Scenes.Run("click 350 25");
		// A second click at the same point leaves showNo at 1, and two clicks the other way stop
		// at 0.
		Assert.Equal(1, fallow.showNo);
		Scenes.Run("click 450 25");
		Scenes.Run("click 450 25");
		Assert.Equal(0, fallow.showNo);
	}

	[Fact]
	public void LevelCameraStaysBehindTheCarAndComesInFrontOfADefaultObstacle()
	{
		Play.Open("Level");
		Transform camera = GameObject.Find("Main Camera").transform, car = GameObject.Find("MainCar").transform;
		Scenes.Run("frames 300");
		// The expected spot is 10 units back from the car along the Euler(15, 20, 0) forward
		// direction, compared only in x and z.
		Vector3 behind = car.position - Quaternion.Euler(15, 20, 0) * Vector3.forward * 10;
		Assert.Equal(behind.ToString(), new Vector3(camera.position.x, behind.y, camera.position.z).ToString());
		Assert.Equal(3.5f, camera.position.y, 2);
		Assert.Equal(0f, Aim(camera, car.position), 3);
		GameObject wall = Scenes.Make("Wall", null, Vector3.Lerp(car.position, camera.position, 0.5f));
		wall.AddComponent<BoxCollider>().size = new Vector3(3, 3, 0.2f);
		// Layer 8 is ignored by the camera's obstacle check, so the camera stays where it was.
		wall.layer = 8;
		Scenes.Run("frames 1");
		Assert.Equal(behind.z, camera.position.z, 2);
		wall.layer = 0;
		Scenes.Run("frames 1");
		// On the default layer the wall pulls the camera to z + 0.1, the near face of the
		// 0.2-thick box.
		Assert.Equal(wall.transform.position.z + 0.1f, camera.position.z, 2);
	}

	[Fact]
	public void TiltTurnsTheTiltCameraAboutItsStartAngles()
	{
		Play.Open("Level");
		Transform tilt = GameObject.Find("TiltCamera").transform;
		Scenes.Run("tilt 0.5 -0.2 0");
		// From the (20, 30, 0) start, each unit of tilt turns 15 degrees: 0.5 adds 7.5 to x and
		// -0.2 takes 3 from y.
		Assert.Equal("(27.50, 27.00, 0.00)", tilt.localEulerAngles.ToString());
		Scenes.Run("tilt 0 0 0");
		Assert.Equal("(20.00, 30.00, 0.00)", tilt.localEulerAngles.ToString());
	}

	[Fact]
	public void PlayerInputReadsArrowsSpaceAndTilt()
	{
		BotController.Inputer inputer = new BotController.Inputer();
		// This test never calls Play.Open, so it clears the keys itself and clears them again at
		// the end for later tests.
		Input.keys.Clear();
		Input.keys.UnionWith(new[] { KeyCode.UpArrow, KeyCode.Space });
		Input.acceleration = new Vector3(0.5f, 0, 0);
		inputer.SetInput();
		Assert.Equal((1, 0, true, 0.5f), (inputer.accelerate, inputer.brake, inputer.fire, inputer.tiltAmount));
		Input.keys.Clear();
		Input.keys.Add(KeyCode.DownArrow);
		Input.acceleration = Vector3.zero;
		inputer.SetInput();
		Assert.Equal((0, 1, false, 0f), (inputer.accelerate, inputer.brake, inputer.fire, inputer.tiltAmount));
		Input.keys.Clear();
	}
}

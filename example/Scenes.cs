/*
 * Builds each level's objects under the names the game's scripts look up, registers Build as the
 * engine's loader so a LoadLevel rebuilds the scene through it, and drives device input into
 * Engine frames. Run snapshots State, simulates one input line over one or more frames, snapshots
 * again and reports the difference. New objects show as "+name", destroyed ones as "-name", and
 * changed statics, transforms, playing sounds and the ad count show as their state text. The loads
 * counter, raised by each Build, tells Run whether a level load happened during the step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the Main and Level scenes, with the objects named as the scripts look them up, and runs a line of
/// device input through the frames.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Seconds per simulated frame, so each Engine.Frame call advances Time.time by one sixtieth of
	/// a second.
	/// </summary>
	public const float FrameTime = 1 / 60f;
	static readonly string[] mainButtons = { "Back", "Next", "forward", "backward", "Buy", "YesBuy", "NoBuy", "No", "Yes", "world1", "world2", "world3" };
	static readonly string[] levelButtons = { "Pause", "ResumeLevel", "Close", "MainMenu", "RestartLevelMenu", "NextLevel", "RestartLevel" };
	/// <summary>
	/// Run compares this count before and after a step; a difference means LoadLevel took effect
	/// and the scene was rebuilt.
	/// </summary>
	static int loads;

	public static void Build(string level)
	{
		// With Loader set here, a LoadLevel applied at the end of Engine.Frame comes back into
		// Build, so every level gets the same setup and raises loads.
		Engine.Loader = Build;
		// Open empties the old scene, its pending destroys and its invokes before the new objects
		// are added.
		Engine.Open(level);
		loads++;
		GameObject camera = Make("Main Camera", null, new Vector3(0, 3, -10));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<ButtonsManager>();
		Make("Sounds", null, Vector3.zero).AddComponent<SoundManager>();
		GameObject car = Make("MainCar", null, new Vector3(0, 0.5f, 0));
		string[] buttons = levelButtons;
		if (level == "Main")
		{
			// Main gets the twelve menu buttons plus level1 to level30, 42 buttons in all, while
			// any other level name gets the seven level buttons.
			buttons = mainButtons.Concat(Enumerable.Range(1, 30).Select(i => "level" + i)).ToArray();
			camera.AddComponent<SmoothFollowTitle>();
			Make("GeneralScript", null, Vector3.zero).AddComponent<GeneralScript>();
			Make("Plat", null, Vector3.zero);
			GameObject turntable = Make("Turntable", null, new Vector3(0, 2, -8));
			turntable.AddComponent<Camera>();
			turntable.AddComponent<CameraRotate>();
			Make("Showroom", null, new Vector3(0, 1.5f, -10)).AddComponent<CamSmoothFallow>().CarList = new[] { car.transform, Make("SecondCar", null, new Vector3(6, 0.5f, 0)).transform };
		}
		else
		{
			SmoothFollow follow = camera.AddComponent<SmoothFollow>();
			follow.distance = 10;
			follow.height = 3;
			Make("LevelManager", null, Vector3.zero).AddComponent<LevelManager>();
			Make("Ground", null, new Vector3(0, -0.5f, 0)).AddComponent<BoxCollider>().size = new Vector3(1000, 1, 1000);
			GameObject bot = Make("BotCar", null, new Vector3(4, 0.6f, 10));
			bot.AddComponent<Rigidbody>();
			// A child of BotCar; its local offset is taken relative to the bot's transform.
			Make("CenterOfMass", bot.transform, new Vector3(0, -0.3f, 0.1f));
			BotController controller = bot.AddComponent<BotController>();
			controller.auto = true;
			controller.engine = new BotController.Engine();
			controller.wheelFL = Wheel(bot, "FL", -0.8f, 1.2f);
			controller.wheelFR = Wheel(bot, "FR", 0.8f, 1.2f);
			controller.wheelRL = Wheel(bot, "RL", -0.8f, -1.2f);
			controller.wheelRR = Wheel(bot, "RR", 0.8f, -1.2f);
			Make("BrakePoint", null, new Vector3(0, 0, 50)).AddComponent<BrakePoint>();
			GameObject tilt = Make("TiltCamera", null, new Vector3(0, 5, -5));
			tilt.transform.localEulerAngles = new Vector3(20, 30, 0);
			tilt.AddComponent<CameraAccelerometerRotate>();
		}
		for (int i = 0; i < buttons.Length; i++)
		{
			// Buttons sit in rows of 14, spaced 1.2 apart from x = -7.8, with each row 1.5 lower
			// and all of them 10 ahead of the camera; for example i = 15 gives local (-6.6, 1.5,
			// 10).
			GameObject button = Make(buttons[i], camera.transform, new Vector3(i % 14 * 1.2f - 7.8f, 3 - i / 14 * 1.5f, 10));
			button.layer = LayerMask.NameToLayer("ButoaneInterfete");
			button.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);
			// The three button scripts take turns by index: 0, 3, 6… get ButtonPress, 1, 4, 7… get
			// ButtonPressEffect, and the rest get ButtonPressEffectTouch.
			if (i % 3 == 0) button.AddComponent<ButtonPress>();
			else if (i % 3 == 1) button.AddComponent<ButtonPressEffect>();
			else button.AddComponent<ButtonPressEffectTouch>();
		}
	}

	public static GameObject Make(string name, Transform parent, Vector3 localPosition)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.localPosition = localPosition;
		return made;
	}

	static BotController.Wheel Wheel(GameObject bot, string side, float x, float z)
	{
		BotController.Wheel wheel = new BotController.Wheel();
		wheel.collider = Make("WheelCollider" + side, bot.transform, new Vector3(x, 0, z)).AddComponent<WheelCollider>();
		wheel.collider.radius = 0.4f;
		wheel.collider.suspensionDistance = 0.3f;
		GameObject mesh = Make("Wheel" + side, bot.transform, new Vector3(x, 0, z));
		wheel.transform = mesh.transform;
		wheel.anim = mesh.AddComponent<Animation>();
		wheel.anim["Take 001"].length = 1;
		return wheel;
	}

	public static IEnumerable<GameObject> Buttons()
	{
		return Engine.Objects.Where(g => g.layer == LayerMask.NameToLayer("ButoaneInterfete"));
	}

	/// <summary>Where the named object is on the screen.</summary>
	public static Vector2 Point(string name)
	{
		// Throws if no object has that name or there is no enabled main camera, because both
		// lookups give null.
		Vector3 point = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
		return new Vector2(point.x, point.y);
	}

	/// <summary>Where the named object is on the screen, as "X Y".</summary>
	public static string ScreenPoint(string name)
	{
		Vector2 point = Point(name);
		return Math.Round(point.x) + " " + Math.Round(point.y);
	}

	/// <summary>The static fields of the game's classes.</summary>
	public static IEnumerable<FieldInfo> Statics()
	{
		return typeof(GeneralScript).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public));
	}

	/// <summary>Runs one line of input (click X Y, touch X Y, key NAME, drag DX DY, tilt X Y Z, frames N) and tells what it changed.</summary>
	public static string Run(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A word that does not parse as a float becomes 0, and point stays (0, 0) unless there are
		// at least two numbers.
		float[] number = word.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0).ToArray();
		Vector2 point = number.Length > 1 ? new Vector2(number[0], number[1]) : new Vector2(0, 0);
		Dictionary<object, string> before = State();
		int loadsBefore = loads;
		KeyCode key;
		switch (word.FirstOrDefault())
		{
			case "click":
				// A click takes two frames: the first sees mouseDown with the button held, the
				// second sees mouseUp. Engine's EndFrame clears mouseDown and mouseUp, but
				// mouseHeld stays until it is cleared here.
				Input.mousePosition = point;
				Input.mouseHeld = Input.mouseDown = true;
				Engine.Frame(FrameTime);
				Input.mouseHeld = false;
				Input.mouseUp = true;
				Engine.Frame(FrameTime);
				break;
			case "touch":
				// Touches are cleared at the end of every frame, so Began and Ended each show in a
				// frame of their own.
				Input.touches.Add(new Touch { position = point, phase = TouchPhase.Began });
				Engine.Frame(FrameTime);
				Input.touches.Add(new Touch { position = point, phase = TouchPhase.Ended });
				Engine.Frame(FrameTime);
				break;
			// The key is held and counts as pressed for one frame. EndFrame drops it from
			// keysDown, and it is removed from keys here.
			case "key" when word.Length > 1 && Enum.TryParse(word[1], out key):
				Input.keys.Add(key);
				Input.keysDown.Add(key);
				Engine.Frame(FrameTime);
				Input.keys.Remove(key);
				break;
			case "drag":
				Input.mouseHeld = true;
				Input.axes["Mouse X"] = point.x;
				Input.axes["Mouse Y"] = point.y;
				Engine.Frame(FrameTime);
				Input.mouseHeld = false;
				break;
			case "tilt" when number.Length > 2:
				Input.acceleration = new Vector3(number[0], number[1], number[2]);
				Engine.Frame(FrameTime);
				break;
			case "frames" when number.Length > 0:
				// The loop runs while i < N, so N = 2.5 runs three frames and zero or a negative N
				// runs none.
				for (int i = 0; i < number[0]; i++) Engine.Frame(FrameTime);
				break;
			default:
				// This is also reached by an empty line, an unknown word, a tilt with fewer than
				// three numbers or a key name that does not parse. No frame runs in those cases.
				return "lines: click X Y, touch X Y, key NAME, drag DX DY, tilt X Y Z, frames N";
		}
		Dictionary<object, string> after = State();
		// After a load, GameObject entries are left out because every object is new. Statics,
		// sounds and the ad count are still compared.
		List<string> changes = after.Where(p => !before.ContainsKey(p.Key) || before[p.Key] != p.Value)
			.Where(p => loads == loadsBefore || !(p.Key is GameObject))
			.Select(p => p.Key is GameObject g && !before.ContainsKey(g) ? "+" + g.name : p.Value).ToList();
		// Destroyed objects from the earlier snapshot now test false and are listed with "-". This
		// is skipped after a load, when the old scene was dropped as a whole.
		if (loads == loadsBefore) changes.AddRange(before.Keys.OfType<GameObject>().Where(g => !g).Select(g => "-" + g.name));
		else changes.Insert(0, "loaded " + Application.loadedLevelName);
		// Application.Quit has been called, which also ends the host's input loop.
		if (!Application.isPlaying) changes.Add("quit");
		return Application.loadedLevelName + ": " + (changes.Count > 0 ? string.Join(", ", changes) : "no change");
	}

	/// <summary>The game's static fields, the objects and where they stand, the sounds playing and the ads shown.</summary>
	static Dictionary<object, string> State()
	{
		// The keys are FieldInfos, GameObjects, AudioSources and the "ads" string. Run compares
		// the values only as text.
		Dictionary<object, string> state = new Dictionary<object, string>();
		foreach (FieldInfo field in Statics())
			state[field] = field.DeclaringType.Name + "." + field.Name + "=" + field.GetValue(null);
		foreach (GameObject gameObject in Engine.Objects)
		{
			Transform t = gameObject.transform;
			state[gameObject] = gameObject.name + " " + t.localPosition + " " + t.localEulerAngles + " " + t.localScale;
			foreach (AudioSource source in gameObject.GetComponents<AudioSource>().Where(s => s.isPlaying)) state[source] = "sound " + source.clip.name;
		}
		state["ads"] = "ads shown " + AdmobAd.Instance().shown;
		return state;
	}
}

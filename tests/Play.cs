using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Opens the start's scenes as the game starts, and points the device at the objects there.</summary>
static class Play
{
	static readonly Dictionary<FieldInfo, object> start = Scenes.Statics().ToDictionary(f => f, f => f.GetValue(null));

	public static void Open(string level)
	{
		foreach (KeyValuePair<FieldInfo, object> field in start) field.Key.SetValue(null, field.Value);
		Input.keys.Clear();
		Input.mouseHeld = false;
		Input.mousePosition = Input.acceleration = Vector3.zero;
		Application.isPlaying = true;
		Scenes.Build(level);
	}

	public static string Click(string name) { return Scenes.Run("click " + Scenes.ScreenPoint(name)); }
	public static string Touch(string name) { return Scenes.Run("touch " + Scenes.ScreenPoint(name)); }
	public static float Scale(string name) { return GameObject.Find(name).transform.localScale.x; }

	/// <summary>One frame with the mouse at that point.</summary>
	public static void Frame(Vector2 mouse)
	{
		Input.mousePosition = mouse;
		Engine.Frame(Scenes.FrameTime);
	}
}

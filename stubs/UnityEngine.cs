// Stand-in for the part of Unity 4's API that the game's scripts call: not Unity's code. It runs the
// scripts frame by frame on this machine (Engine.Frame). There is no renderer, audio or physics
// simulation: a rigidbody's velocity or a wheel's rpm stay as they are set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<(MonoBehaviour who, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static string levelToLoad;
		static GameObject hover, pressed;

		/// <summary>Builds a scene by name when a LoadLevel takes effect; the host sets it.</summary>
		public static Action<string> Loader = Open;

		public static GameObject[] Objects { get { return scene.ToArray(); } }

		public static void Open(string level)
		{
			// The old objects are only dropped from the scene list and are not marked destroyed,
			// so they still test true. In Unity, a level load destroys them and they compare equal
			// to null.
			scene.Clear();
			doomed.Clear();
			invokes.Clear();
			hover = pressed = null;
			Application.loadedLevelName = level;
		}

		/// <summary>
		/// This stub has no FixedUpdate step and no physics step, unlike Unity, which calls
		/// FixedUpdate on its own timestep.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.awake)
				{
					script.awake = true;
					script.Send("Awake");
					if (script.enabled) script.Send("OnEnable");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.enabled && !script.started)
				{
					script.started = true;
					script.Send("Start");
				}
			}
			MouseMessages();
			Each(scripts, "Update");
			foreach (var call in invokes.Where(c => c.time <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (call.who) call.who.Send(call.method);
			}
			Each(scripts, "LateUpdate");
			Each(scripts, "OnGUI");
			doomed.ForEach(Remove);
			doomed.Clear();
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				Loader(level);
			}
		}

		static void Each(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && script) script.Send(message);
		}

		static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			scene.Remove(gameObject);
			gameObject.transform.parent = null;
			foreach (Transform child in gameObject.transform.children.ToList()) Remove(child.gameObject);
		}

		static void MouseMessages()
		{
			RaycastHit hit;
			Camera camera = Camera.main;
			GameObject over = camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
			if (over != hover)
			{
				if (hover) Message(hover, "OnMouseExit");
				if (over) Message(over, "OnMouseEnter");
				hover = over;
			}
			if (over && Input.mouseDown)
			{
				pressed = over;
				Message(over, "OnMouseDown");
			}
			if (pressed && Input.mouseUp)
			{
				Message(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void Message(GameObject gameObject, string message)
		{
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList()) script.Send(message);
		}
	}

	public class Object
	{
		private string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool alive { get { return true; } }

		public static implicit operator bool(Object o) { return o != null && o.alive; }

		/// <summary>
		/// Only the name, layer, tag and local transform are copied, with no components or
		/// children, and anything other than a GameObject fails the cast. Unity clones the whole
		/// object hierarchy and accepts any Object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.layer = from.layer;
			copy.tag = from.tag;
			copy.transform.localPosition = from.transform.localPosition;
			copy.transform.localRotation = from.transform.localRotation;
			copy.transform.localScale = from.transform.localScale;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			// Anything other than a GameObject, such as a component, is ignored here. Unity's
			// Destroy removes a component that is passed to it.
			if (gameObject) Engine.doomed.Add(gameObject);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		public int layer;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene) Engine.scene.Add(this);
		}

		internal override bool alive { get { return !destroyed; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool alive { get { return gameObject.alive; } }
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;
		internal bool awake, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awake) Send(value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Calls the script's own method of that name, private ones too; an error is logged, as Unity does.</summary>
		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { method?.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			// Setting the parent keeps localPosition, so the world position moves with the new
			// parent. Unity's parent setter keeps the world position instead.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform != null ? parentTransform.TransformPoint(localPosition) : localPosition; }
			set { localPosition = parentTransform != null ? parentTransform.InverseTransformPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform != null ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform != null ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentTransform != null ? Vector3.Scale(parentTransform.lossyScale, localScale) : localScale; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, position);
			return parentTransform != null ? parentTransform.TransformPoint(inParent) : inParent;
		}

		private Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 inParent = parentTransform != null ? parentTransform.InverseTransformPoint(position) : position;
			Vector3 local = Quaternion.Inverse(localRotation) * (inParent - localPosition);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 look = (worldPosition - position).normalized;
			rotation = Quaternion.Euler(MathF.Asin(-look.y) * Mathf.Rad2Deg, MathF.Atan2(look.x, look.z) * Mathf.Rad2Deg, 0);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 velocity;
		/// <summary>
		/// Does nothing in this stub, while Unity applies the torque to the body.
		/// </summary>
		public void AddTorque(float x, float y, float z) { }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>The distance along the ray to where it enters the axis-aligned box, or -1.</summary>
		internal float Enter(Ray ray)
		{
			// The box is tested aligned with the world axes, so the transform's rotation is
			// ignored. Unity's BoxCollider turns with its transform.
			Vector3 scale = transform.lossyScale, middle = transform.position + Vector3.Scale(scale, center);
			float near = 0, far = Mathf.Infinity;
			for (int i = 0; i < 3; i++)
			{
				float half = MathF.Abs(scale[i] * size[i]) / 2, from = ray.origin[i] - middle[i], step = ray.direction[i];
				if (step == 0)
				{
					if (MathF.Abs(from) > half) return -1;
					continue;
				}
				float a = (-half - from) / step, b = (half - from) / step;
				near = MathF.Max(near, MathF.Min(a, b));
				far = MathF.Min(far, MathF.Max(a, b));
			}
			return near > 0 && near <= far ? near : -1;
		}
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius, suspensionDistance, rpm, motorTorque, brakeTorque, steerAngle;
	}

	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying;
		public void Play() { isPlaying = true; }

		public AnimationState this[string name]
		{
			get
			{
				// Any name creates a state on first use, whereas Unity's indexer gives null for a
				// clip the Animation does not have.
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1, time, length;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get { return Engine.scene.Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c && c.enabled); }
		}

		/// <summary>Half the view's height and width at a distance of one.</summary>
		private Vector2 Half()
		{
			float height = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector2(height * Screen.width / Screen.height, height);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector2 half = Half();
			Vector3 look = new Vector3((position.x * 2 / Screen.width - 1) * half.x, (position.y * 2 / Screen.height - 1) * half.y, 1);
			return new Ray(transform.position, transform.rotation * look);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector2 half = Half();
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / local.z / half.x + 1) * Screen.width / 2, (local.y / local.z / half.y + 1) * Screen.height / 2, local.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop, isPlaying;
		/// <summary>
		/// Only sets the flag, and the sound never stops by itself. In Unity, a non-looping source
		/// stops when its clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class AudioClip : Object { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		/// <summary>
		/// Any index other than 0 or 1 gives z, while Unity throws for an index outside 0 to 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector divides by zero and gives NaN components. Unity returns the zero vector
		/// when the magnitude is tiny.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp(Vector3 from, Vector3 to, float t) { return from + (to - from) * Math.Clamp(t, 0, 1); }

		public override string ToString() { return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 turn = axis.normalized * MathF.Sin(angle * Mathf.Deg2Rad / 2);
			return new Quaternion(turn.x, turn.y, turn.z, MathF.Cos(angle * Mathf.Deg2Rad / 2));
		}

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z) { return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward); }
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z), t = 2 * Vector3.Cross(axis, v);
			return v + q.w * t + Vector3.Cross(axis, t);
		}

		/// <summary>The angles of Euler, each from 0 to 360 degrees.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float sinX = Math.Clamp(2 * (w * x - y * z), -1, 1), turnY, turnZ = 0;
				if (MathF.Abs(sinX) < 0.99999f)
				{
					turnY = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					turnZ = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else turnY = MathF.Atan2(2 * (w * y - x * z), 1 - 2 * (y * y + z * z));
				return new Vector3(Degrees(MathF.Asin(sinX)), Degrees(turnY), Degrees(turnZ));
			}
		}

		private static float Degrees(float radians)
		{
			float degrees = radians * Mathf.Rad2Deg % 360;
			return degrees < 0 ? (degrees + 360) % 360 : degrees;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}

		/// <summary>The nearest box collider on a layer of the mask; by default every layer but Ignore Raycast.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = ~4)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (GameObject gameObject in Engine.scene.Where(g => (layerMask & 1 << g.layer) != 0))
			{
				foreach (BoxCollider box in gameObject.components.OfType<BoxCollider>())
				{
					float distance = box.Enter(ray);
					if (distance >= 0 && distance <= hitInfo.distance)
						hitInfo = new RaycastHit { distance = distance, point = ray.origin + ray.direction * distance, collider = box };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		internal const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
		public static float Lerp(float from, float to, float t) { return from + (to - from) * Math.Clamp(t, 0, 1); }
		public static float LerpAngle(float from, float to, float t) { return Lerp(from, from + ((to - from) % 360 + 540) % 360 - 180, t); }
		public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public enum KeyCode { Escape, Space, UpArrow, DownArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>The device: what the host sets is read by the scripts; a frame clears presses, releases, axes and touches.</summary>
	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		public static bool mouseHeld, mouseDown, mouseUp;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mouseDown; }
		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && mouseUp; }
		public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }

		internal static void EndFrame()
		{
			keysDown.Clear();
			axes.Clear();
			touches.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public static class Resources
	{
		/// <summary>A file Resources/path.prefab gives a blank GameObject out of the scene, a .wav an AudioClip.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".prefab")) return new GameObject(path, false);
			if (File.Exists(file + ".wav")) return new AudioClip { name = path };
			return null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool isPlaying = true;
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		public static void Quit() { isPlaying = false; }
	}

	public struct LayerMask
	{
		private static List<string> layers;

		/// <summary>The layer's index among ProjectSettings/TagManager.asset's layers, else -1.</summary>
		public static int NameToLayer(string layerName)
		{
			layers = layers ?? File.ReadLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"))
				.SkipWhile(l => l.Trim() != "layers:").Skip(1).TakeWhile(l => l.TrimStart().StartsWith("-"))
				.Select(l => l.Trim().TrimStart('-').Trim()).ToList();
			return layers.IndexOf(layerName);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 screen, whereas Unity reports the real window's size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUI
	{
		/// <summary>True in the frame when mouse button 0 is released inside the rect; GUI y runs down from the top.</summary>
		public static bool Button(Rect position, string text)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.mouseUp && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		/// <summary>
		/// Draws nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

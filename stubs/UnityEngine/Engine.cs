// Stand-in for the Unity engine (4.x API), not the engine: the frame loop that the host drives, and the
// engine's services that the scripts call. GUI, GUIUtility and Gizmos belong to the renderer, which is
// not rebuilt: they keep what is set on them and draw nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Not Unity's: the host's side of the engine. The host hands in its scenes and runs the frames.
	/// </summary>
	public static class Engine
	{
		/// <summary>The builder of the scene of that name, or null where the host has none.</summary>
		public static Func<string, Action> levels = name => null;
		/// <summary>The loaded scene's objects, inactive ones too.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Call> invokes = new List<Call>(), routines = new List<Call>();
		static bool building;
		static string last;
		static int repeats;

		internal class Call
		{
			public MonoBehaviour owner;
			public object what;
			public float due;

			public Call(MonoBehaviour owner, object what, float due) { this.owner = owner; this.what = what; this.due = due; }
		}

		/// <summary>
		/// One frame: Start, physics, OnMouseDown, Update, due Invokes and coroutines, OnGUI, then the
		/// scene that LoadLevel asked for.
		/// </summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (var b in Live())
				if (!b.started) { b.started = true; Send(b, "Start"); }
			Physics.Step();
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				foreach (var b in hit.transform.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(b, "OnMouseDown");
			foreach (var b in Live()) if (b.started) Send(b, "Update");
			foreach (var c in Due(invokes)) Send(c.owner, (string)c.what);
			foreach (var c in Due(routines)) Resume(c);
			foreach (var b in Live()) Send(b, "OnGUI");
			Input.was = Input.held;
			if (Application.pending != null) Load();
		}

		static List<MonoBehaviour> Live() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static List<Call> Due(List<Call> calls)
		{
			var due = calls.Where(c => c.due <= Time.time).ToList();
			calls.RemoveAll(due.Contains);
			return due;
		}

		/// <summary>The old scene's objects, Invokes and coroutines go; statics stay.</summary>
		static void Load()
		{
			var name = Application.pending;
			Application.pending = null;
			var build = levels(name);
			if (build == null) { Log("Level '" + name + "' couldn't be loaded"); return; }
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			Application.loadedLevelName = name;
			building = true;
			build();
			building = false;
			foreach (var o in objects.ToArray())
				if (o.activeSelf) foreach (var c in o.components.ToArray()) Awake(c);
		}

		internal static void Awake(Component c)
		{
			var b = c as MonoBehaviour;
			if (building || b == null || b.awoken) return;
			b.awoken = true;
			Send(b, "Awake");
		}

		/// <summary>Calls a message, private methods too; a script's exception is printed and the frame goes on.</summary>
		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				var routine = method.Invoke(b, args) as IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Log("" + e.InnerException); }
		}

		internal static void Resume(Call c)
		{
			var routine = (IEnumerator)c.what;
			try
			{
				if (!routine.MoveNext()) return;
			}
			catch (Exception e) { Log("" + e); return; }
			var wait = routine.Current as WaitForSeconds;
			c.due = Time.time + (wait != null ? wait.seconds : 0);
			routines.Add(c);
		}

		/// <summary>Prints a line; the same line again and again shows once, then with its count.</summary>
		public static void Log(string line)
		{
			if (line == last) { repeats++; return; }
			Flush();
			last = line;
			Console.WriteLine(line);
		}

		public static void Flush()
		{
			if (repeats > 0) Console.WriteLine("(" + (repeats + 1) + " times)");
			repeats = 0;
		}
	}

	public static class Time
	{
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>Set by the host while the button is held.</summary>
		public static bool held;
		internal static bool was;

		public static bool GetMouseButtonDown(int button) => held && !was;
		public static bool GetMouseButton(int button) => held;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		internal static string pending;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => pending = name;

		public static float GetStreamProgressForLevel(string levelName) => Engine.levels(levelName) != null ? 1 : 0;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		/// <summary>Strings are kept apart from ints, as in Unity, and no script sets one.</summary>
		public static string GetString(string key) => "";
	}

	public static class Resources
	{
		/// <summary>The art is missing: every load is a blank texture.</summary>
		public static Object Load(string path) => new Texture2D { name = path };
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class GUI
	{
		public static Color contentColor;
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture2D image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}

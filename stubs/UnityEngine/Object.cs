// Stand-in for the Unity engine (4.x API), not the engine: objects, components and behaviours, with
// only what the game's scripts, iTween and the host call. Engine.cs holds the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o != null;

		public static void Destroy(Object o)
		{
			var c = o as Component;
			if (c != null) c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		/// <summary>Joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>Once the scene is built, a new behaviour on an active object is awoken at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeSelf) Engine.Awake(c);
			return c;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) foreach (var c in components.ToArray()) Engine.Awake(c);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Camera camera => gameObject.camera;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Engine.Log("" + message);

		/// <summary>Calls the method of that name, private ones too, after the delay.</summary>
		public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Call(this, methodName, Time.time + time));

		/// <summary>Runs the routine to its first yield now, and on from there in the frames after.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Call(this, routine, 0));
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

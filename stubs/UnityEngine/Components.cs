// Stand-in for the Unity engine (4.x API), not the engine: the components the scripts use, a camera that
// looks straight along +z, and physics of axis-aligned boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>No parenting: local and world values are the same.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}

	/// <summary>Orthographic and unturned: it sees orthographicSize world units above and below its position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(c => c != null);

		float unitsPerPixel => orthographicSize * 2 / Screen.height;

		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * unitsPerPixel, Vector3.forward);

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var d = position - transform.position;
			return new Vector3(d.x / unitsPerPixel + Screen.width / 2f, d.y / unitsPerPixel + Screen.height / 2f, d.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>An axis-aligned box of its size, centred on its object's position.</summary>
	public class BoxCollider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Boxes() => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null).ToList();

		/// <summary>The nearest box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			var nearest = float.MaxValue;
			foreach (var box in Boxes())
			{
				Vector3 low = box.transform.position - box.size / 2, high = box.transform.position + box.size / 2;
				float near = 0, far = nearest;
				if (Slab(ray.origin.x, ray.direction.x, low.x, high.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, low.y, high.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, low.z, high.z, ref near, ref far))
				{
					nearest = near;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static bool Slab(float origin, float direction, float low, float high, ref float near, ref float far)
		{
			if (direction == 0) return origin >= low && origin <= high;
			float a = (low - origin) / direction, b = (high - origin) / direction;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}

		/// <summary>
		/// Rigidbodies move by their velocity; when a rigidbody's box starts to overlap another box, both
		/// get OnCollisionEnter.
		/// </summary>
		internal static void Step()
		{
			var boxes = Boxes();
			foreach (var o in Engine.objects.Where(o => o.activeSelf && o.rigidbody).ToList())
			{
				o.transform.position += o.rigidbody.velocity * Time.deltaTime;
				var a = o.GetComponent<BoxCollider>();
				if (a == null) continue;
				foreach (var b in boxes.Where(b => b != a))
				{
					Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) / 2;
					if (Math.Abs(gap.x) >= reach.x || Math.Abs(gap.y) >= reach.y || Math.Abs(gap.z) >= reach.z)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						Collide(a, b);
						Collide(b, a);
					}
				}
			}
		}

		static void Collide(Component to, Component other)
		{
			foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(b, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>Placed in the viewport (0 to 1) by its position, plus its pixel inset.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Rect GetScreenRect() =>
			new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class GUIText : Behaviour
	{
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class Texture2D : Object { }
}

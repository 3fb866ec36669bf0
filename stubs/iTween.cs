// Stand-in for iTween, written from the game's calls: tweens an object's position, scale, rotation or
// renderer alpha over the frames, with time, delay and easetype (linear or easeOutBack); islocal is the
// same as world, as there is no parenting.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack }

	string kind;
	Hashtable args;
	bool from, running;
	float elapsed;
	Vector3 start, end;

	/// <summary>Keys in either case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move", false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, "move", true);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale", false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, "scale", true);
	public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, "rotate", true);
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, args, "fade", false);
	public static void FadeFrom(GameObject target, Hashtable args) => Launch(target, args, "fade", true);

	/// <summary>A From tween sets the given values at once and tweens back to where the object was.</summary>
	static void Launch(GameObject target, Hashtable args, string kind, bool from)
	{
		if (kind == "fade" && !target.renderer) return;
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.from = from;
		if (!from) return;
		tween.end = tween.value;
		tween.start = tween.Target(tween.end);
		tween.value = tween.start;
	}

	float Get(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Target(Vector3 now) => kind == "fade" ? Vector3.one * Get("alpha", now.x) : new Vector3(Get("x", now.x), Get("y", now.y), Get("z", now.z));

	Vector3 value
	{
		get
		{
			if (kind == "move") return transform.position;
			if (kind == "scale") return transform.localScale;
			if (kind == "rotate") return transform.eulerAngles;
			return Vector3.one * gameObject.renderer.material.color.a;
		}
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else gameObject.renderer.material.color.a = value.x;
		}
	}

	/// <summary>
	/// When its delay ends, a tween takes over from a running one of the same kind on its object; a To
	/// tween takes its start there. It ends exactly on its target.
	/// </summary>
	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			foreach (var other in gameObject.components.OfType<iTween>().ToArray())
				if (other != this && other.running && other.kind == kind) Destroy(other);
			if (!from)
			{
				start = value;
				end = Target(start);
			}
		}
		var done = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		value = done >= 1 ? end : start + (end - start) * Ease(done);
		if (done >= 1) Destroy(this);
	}

	float Ease(float t)
	{
		if (!Equals(args["easetype"], EaseType.easeOutBack)) return t;
		t -= 1;
		return t * t * (2.70158f * t + 1.70158f) + 1;
	}
}

// The host: does the engine's part for the game's scripts. It hands the engine its scenes, runs the frames
// at the engine's fixed step and takes typed commands: click NAME, wait SECONDS, load SCENE, show NAME.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Start()
	{
		Engine.levels = Scenes.For;
		Run("load Menupage");
	}

	public static void Run(string line)
	{
		var words = line.Trim().Split(' ', 2);
		var arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click": Click(arg); break;
			case "wait":
				for (var frames = Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / Time.deltaTime); frames > 0; frames--) Engine.Frame();
				break;
			case "load":
				Application.LoadLevel(arg);
				Engine.Frame();
				break;
			case "show": Show(arg); break;
			case "": break;
			default: MonoBehaviour.print("unknown command: " + line); break;
		}
	}

	/// <summary>
	/// A tap, pressed for one frame, on the centre of the object's GUITexture, else where the main camera
	/// sees it.
	/// </summary>
	static void Click(string name)
	{
		var o = GameObject.Find(name);
		if (!o || !o.guiTexture && !Camera.main) { MonoBehaviour.print(name + " isn't there"); return; }
		var centre = o.guiTexture ? o.guiTexture.GetScreenRect().center : Camera.main.WorldToScreenPoint(o.transform.position);
		Input.mousePosition = new Vector3(centre.x, centre.y, 0);
		Input.held = true;
		Engine.Frame();
		Input.held = false;
	}

	/// <summary>What the screen would show of the object.</summary>
	static void Show(string name)
	{
		var o = Engine.objects.Find(x => x.name == name);
		if (!o) { MonoBehaviour.print(name + " isn't there"); return; }
		var t = o.transform;
		var line = name + (o.activeSelf ? " active" : " inactive") + ", position " + t.position + ", scale " + t.localScale + ", rotation " + t.eulerAngles;
		if (o.renderer) line += ", alpha " + o.renderer.material.color.a;
		if (o.guiTexture) line += ", screen rect " + o.guiTexture.GetScreenRect() + (o.guiTexture.enabled ? ", enabled" : ", disabled");
		if (o.GetComponent<TextMesh>()) line += ", text \"" + o.GetComponent<TextMesh>().text + "\"";
		if (o.rigidbody) line += ", velocity " + o.rigidbody.velocity;
		MonoBehaviour.print(line);
	}
}

// The host's scenes, built when the engine loads one by its name: only what the scripts need, with each
// button named as the script compares it. No engine scene file is written; the art is missing.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load while its building flag is set, so AddComponent awakes
/// nothing yet; scripts get Awake only after the builder returns, once every field set below is
/// filled in.
/// </summary>
public static class Scenes
{
	/// <summary>The builder of the scene of that name, or null where there is none.</summary>
	public static Action For(string name)
	{
		Action build = null;
		switch (name)
		{
			case "Menupage": build = Menupage; break;
			case "SettingPage": build = SettingPage; break;
			case "StorePage": build = StorePage; break;
			case "selectjoystick": build = SelectJoystick; break;
			case "SelectLevel": build = SelectLevel; break;
			case "ballselction": build = BallChoice; break;
			case "Loading": build = Loading; break;
			case "factspage": build = Facts; break;
			case "Levelcom": build = LevelComplete; break;
			// Level or bonuslevel followed by digits, as Level3 or bonuslevel12, all get one
			// shared level scene; Level3a or level3 gets none.
			default: if (Regex.IsMatch(name, @"^(Level|bonuslevel)\d+$")) build = Level; break;
		}
		// Null makes Engine.Load print that the level couldn't be loaded and keep the old scene,
		// and makes GetStreamProgressForLevel give 0.
		if (build == null) return null;
		// The wrapper prints the scene's name before building, so each load shows in the output.
		return () => { MonoBehaviour.print("scene " + name); build(); };
	}

	/// <summary>
	/// The Renderer gives every such object a material, which iTween's fades and Show's alpha need.
	/// </summary>
	static GameObject Thing(string name, float x = 0, float y = 0)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<Renderer>();
		return o;
	}

	/// <summary>
	/// The BoxCollider, one unit on each side, is what the click raycast hits, so objects made
	/// without one get no OnMouseDown.
	/// </summary>
	static GameObject Button(string name, float x, float y)
	{
		var o = Thing(name, x, y);
		o.AddComponent<BoxCollider>();
		return o;
	}

	/// <summary>
	/// The tag lets Camera.main find it; from z = -10 its ray along +z reaches boxes around z = 0.
	/// </summary>
	static GameObject MainCamera()
	{
		var o = new GameObject("Main Camera");
		o.tag = "MainCamera";
		o.transform.position = new Vector3(0, 0, -10);
		o.AddComponent<Camera>();
		return o;
	}

	/// <summary>A GUITexture in the viewport, with a 256x128 inset.</summary>
	static GUITexture Gui(string name, float x = 0, float y = 0)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		var texture = o.AddComponent<GUITexture>();
		// At (0, 0.05) on a 1280x720 screen the rect spans x 0 to 256 and y 36 to 164, with its
		// centre, where a click lands, at (128, 100).
		texture.pixelInset = new Rect(0, 0, 256, 128);
		return texture;
	}

	static TextMesh Text(string name, string text = "")
	{
		var mesh = new GameObject(name).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static void Menupage()
	{
		var menu = MainCamera().AddComponent<MenuPage>();
		menu.menu_Bg = Thing("menu_Bg");
		menu.title_img = Thing("title_img", 0, 4);
		menu.bal_img = Thing("bal_img", 0, 2);
		// Clicks look objects up by these names, not the field names; PlayBtn at (0, -1) lands on
		// screen point (640, 288), as 5 units span 360 pixels.
		menu.play_Btn = Button("PlayBtn", 0, -1);
		menu.moregames_btn = Button("moregames_btn", 0, -3);
		menu.setting_Btn = Button("SettingsBtn", -4, -3);
		menu.store_Btn = Button("StoreBtn", 4, -3);
		menu.achiv_Btn = Button("achiv_Btn", -4, 1);
		menu.leader_Btn = Button("leader_Btn", 4, 1);
	}

	static void SettingPage()
	{
		var page = MainCamera().AddComponent<setting>();
		page.home_Btn = Button("Home_Btn", -4, -3);
		page.soundbtn = Button("soundbtn", 0, -3);
		page.moregames_btn = Button("MG_sttng", 4, -3);
	}

	static void StorePage()
	{
		var store = MainCamera().AddComponent<Store>();
		store.Home_Btn = Button("Home_Btn", -4, -3);
		store.moregames_btn = Button("MG_Store", 4, -3);
		store.buy1 = Button("BuyBtn1", -2, 1);
		store.buy2 = Button("BuyBtn2", 2, 1);
	}

	static void SelectJoystick()
	{
		var page = MainCamera().AddComponent<selejoysticanim>();
		page.JoyBackground = Thing("JoyBackground");
		page.home_btn = Button("HomeBtn", -5.5f, -3);
		page.next_btn = Button("NextPlayBtn", 4, -0.62f);
	}

	static void SelectLevel()
	{
		MainCamera();
		var back = Button("backbtn", -8, 4);
		// The camera sees y within ±5 and x within about ±8.89, so bonustitle2, bonus_title and
		// the three popups start out of view.
		GameObject title1 = Thing("bonustitle1", -8, 2), title2 = Thing("bonustitle2", 0, 8), title3 = Thing("bonustitle3", 8, 2), title = Thing("bonus_title", 0, 9);
		GameObject popup5 = Thing("unlockpopup5", -4, -8), popup10 = Thing("unlockpopup10", 0, -8), popup15 = Thing("unlockpopup15", 4, -8);
		// Each of the four buttons, back included, gets its own onbtnclick1 wired to the same
		// shared objects.
		foreach (var button in new[] { back, Button("bonuslvl1", -4, -1), Button("bonuslvl2", 0, -1), Button("bonuslvl3", 4, -1) })
		{
			var click = button.AddComponent<onbtnclick1>();
			click.backbtn = back;
			click.bonustitle1 = title1;
			click.bonustitle2 = title2;
			click.bonustitle3 = title3;
			click.bonus_title = title;
			click.unlockpopup5 = popup5;
			click.unlockpopup10 = popup10;
			click.unlockpopup15 = popup15;
		}
		// Find returns the active object named bonuslvl1, so only the first bonus button gets the
		// animation script.
		var bonus = GameObject.Find("bonuslvl1");
		bonus.AddComponent<BonusLevelButtonAnimation>().BonusLevelButton = bonus;
	}

	static void BallChoice()
	{
		MainCamera().AddComponent<ballselction>();
		Gui("Home", 0, 0.05f);
		Gui("Mgames", 0, 0.05f);
		Thing("balls");
		Button("ball1", -4, 0);
		Button("ball2", 0, 0);
		Button("ball3", 4, 0);
	}

	static void Loading()
	{
		var o = new GameObject("Loading");
		o.AddComponent<Loading>().wheelTexture = new Texture2D();
		o.AddComponent<LoadingBackground>();
		new GameObject("loadText").AddComponent<GUIText>();
		Gui("loadingbg");
		Gui("loadimage");
	}

	static void Facts()
	{
		var page = new GameObject("factspage").AddComponent<Factspage>();
		page.factsarr = new GameObject[5];
		// The five facts take FACTS_STR entries 0 to 4 and start inactive, so GameObject.Find and
		// the frame loop skip them until SetActive(true).
		for (int i = 0; i < 5; i++)
		{
			page.factsarr[i] = Text("fact" + (i + 1), Factspage.FACTS_STR[i]).gameObject;
			page.factsarr[i].SetActive(false);
		}
	}

	static void LevelComplete()
	{
		var page = MainCamera().AddComponent<Levelcom>();
		page.guiStyle = new GUIStyle();
		page.Home_Btn = Button("Home_Btn", -5, -3);
		page.nextbtn = Button("nextbtn", 5, -3);
		page.noads_btn = Button("NoAds_Btn", -3, 1);
		page.achiv_Btn = Button("achiv_Btn", -5, 3);
		page.leader_Btn = Button("leader_Btn", 5, 3);
		page.scoreborad = Thing("scoreborad", 0, -1);
		page.totalscoreDisp = Text("totalscoreDisp");
		page.lvlscoreDisp = Text("lvlscoreDisp");
		page.collectedcoinsDisp = Text("collectedcoinsDisp");
	}

	static void Level()
	{
		// The Rigidbody makes Physics.Step move the ball and send OnCollisionEnter when its box
		// starts to overlap another; at the start it is three units clear of each bar.
		var ball = Button("ball", 0, 0);
		ball.tag = "Player";
		ball.AddComponent<Rigidbody>();
		var camera = MainCamera();
		camera.transform.position = new Vector3(0, 5, -10);
		camera.AddComponent<smoothlookat1>().target = ball.transform;
		Button("leftbar", -3, 0).AddComponent<pendulummoving>();
		Button("rightbar", 3, 0).AddComponent<pendulummoving>();
		// The obstacle is a Thing with no collider, so the ball never collides with it.
		var obstacle = Thing("obstacle", 0, -3).AddComponent<wpobstacle>();
		obstacle.waypoints = new[] { Thing("waypoint1", -2, -3).transform, Thing("waypoint2", 2, -3).transform, Thing("waypoint3", 2, 1).transform };
		var joystick = Gui("LeftJoystick");
		joystick.enabled = false;
		joystick.gameObject.AddComponent<ApplicationPlatform>();
		new GameObject("joystick").AddComponent<kkjoystickpos>();
		var help = Thing("helppopup");
		help.AddComponent<HelpPopup>().helppopup = help;
	}
}

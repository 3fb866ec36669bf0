// One short test a job of the game, through the host's scenes and taps as the program joins the code.
// The engine's state is static, so the tests run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one. It clears the
	/// more-games flag, because some tests set it to true and the engine's state is static. It then
	/// starts the host again.
	/// </summary>
	public JobTests()
	{
		IntegerAdsManager.Instance.IsMoreGamesShowing = false;
		Host.Start();
	}

	/// <summary>
	/// Each line goes to Host.Run in order. These lines are commands such as "load &lt;scene&gt;",
	/// "click &lt;object&gt;" and "wait &lt;seconds&gt;".
	/// </summary>
	static void Run(params string[] lines)
	{
		foreach (var line in lines) Host.Run(line);
	}

	/// <summary>
	/// Runs the lines with Console.Out sent to a StringWriter and returns the captured text. The
	/// finally block puts back the old writer even when a command throws, so later tests still
	/// print to the real console.
	/// </summary>
	static string Printed(params string[] lines)
	{
		var output = new StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(output);
		try { Run(lines); }
		finally { System.Console.SetOut(console); }
		return output.ToString();
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static Vector3 Position(string name) => Find(name).transform.position;
	static float Alpha(string name) => Find(name).renderer.material.color.a;
	static string Scene => Application.loadedLevelName;

	[Fact]
	public void MainMenuCountsItsShowingClearsTheViewFlagsAndPlayLeadsOn0_3sAfterTheTap()
	{
		// The showing counter is static and carries over from earlier tests, so the test checks it
		// against the value it had before, plus one.
		var shown = MenuPage.showedtimes;
		BallUserControl.viewcam8 = true;
		var printed = Printed("wait 0.02");
		Assert.Contains("ad: MENU", printed);
		Assert.Contains("popup ad: MENU", printed);
		Assert.Equal(shown + 1, MenuPage.showedtimes);
		Assert.False(BallUserControl.viewcam8);
		// The Play button starts at x = 10 and has reached x = 0 after three seconds.
		Assert.Equal(10, Position("PlayBtn").x);
		Run("wait 3");
		Assert.Equal(0, Position("PlayBtn").x);

		// While more games are showing, a tap on Play leaves the scene unchanged.
		IntegerAdsManager.Instance.IsMoreGamesShowing = true;
		Run("click PlayBtn", "wait 1");
		Assert.Equal("Menupage", Scene);
		IntegerAdsManager.Instance.IsMoreGamesShowing = false;
		// At 0.2 s after the tap the button is half faded and the menu is still loaded. By 0.4 s,
		// past the 0.3 s delay, the joystick scene has loaded.
		Run("click PlayBtn", "wait 0.2");
		Assert.Equal(0.5, Alpha("PlayBtn"), 3);
		Assert.Equal("Menupage", Scene);
		Run("wait 0.2");
		Assert.Equal("selectjoystick", Scene);
	}

	[Fact]
	public void SettingsSlideInAskForTheirAdAndLeadHomeOrToMoreGames()
	{
		// The leading three-second wait lets the menu buttons reach their places before the tap,
		// as the first test shows for PlayBtn.
		var printed = Printed("wait 3", "click SettingsBtn", "wait 0.4");
		Assert.Equal("SettingPage", Scene);
		Assert.Contains("ad: SETTINGS", printed);
		Assert.Equal(10, Position("MG_sttng").x);
		Run("wait 1.5");
		// The more-games button slides from x = 10 to x = 4 within about 1.9 s of the scene
		// loading.
		Assert.Equal(4, Position("MG_sttng").x, 3);
		Assert.Contains("more games", Printed("click MG_sttng", "wait 0.5"));
		Run("click Home_Btn", "wait 0.5");
		Assert.Equal("Menupage", Scene);
	}

	[Fact]
	public void StoreAsksForTheFirstAndSecondProductAndBuysNothing()
	{
		// Both buy buttons report "unpaid" and the store scene stays loaded, so no purchase
		// completes here.
		var printed = Printed("wait 3", "click StoreBtn", "wait 2", "click BuyBtn1", "wait 0.5", "click BuyBtn2", "wait 0.5", "click MG_Store", "wait 0.5");
		Assert.Contains("ad: STORE_PAGE", printed);
		Assert.Contains("purchase product1: unpaid", printed);
		Assert.Contains("purchase product2: unpaid", printed);
		Assert.Contains("more games", printed);
		Assert.Equal("StorePage", Scene);
		Run("click Home_Btn", "wait 0.5");
		Assert.Equal("Menupage", Scene);
	}

	[Fact]
	public void JoystickScreenHidesThenShowsItsPartsAndLeadsOn()
	{
		Run("load selectjoystick", "wait 0.1");
		// At 0.1 s the background is fully transparent and the home button is off to the left at x
		// = -8. By 1.6 s it has faded in and the button has moved to x = -5.5.
		Assert.Equal(0, Alpha("JoyBackground"));
		Assert.Equal(-8, Position("HomeBtn").x);
		Run("wait 1.5");
		Assert.Equal(1, Alpha("JoyBackground"));
		Assert.Equal(-5.5, Position("HomeBtn").x, 3);
		Run("click NextPlayBtn", "wait 0.5");
		Assert.Equal("SelectLevel", Scene);
		Run("load selectjoystick", "wait 2", "click HomeBtn", "wait 0.5");
		Assert.Equal("Menupage", Scene);
	}

	[Fact]
	public void LockedBonusButtonShowsItsPopupAndAnUnlockedOneLoadsItsBonusLevel()
	{
		// With 14 levels unlocked, tapping bonuslvl3 keeps SelectLevel loaded, moves unlockpopup15
		// into view and leaves the bonus flag false. Tapping bonuslvl2 loads bonuslevel2 and sets
		// the flag.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 14);
		MenuPage.BONNUSLVL_PLAYING = false;
		Run("load SelectLevel", "wait 2.5");
		Assert.Equal(-3.401765, Position("backbtn").x, 3);
		Run("click bonuslvl3", "wait 2");
		Assert.Equal("SelectLevel", Scene);
		Assert.Equal(1.178086, Position("unlockpopup15").y, 3);
		Assert.False(MenuPage.BONNUSLVL_PLAYING);

		Run("click bonuslvl2", "wait 0.1");
		Assert.Equal("bonuslevel2", Scene);
		Assert.True(MenuPage.BONNUSLVL_PLAYING);

		Run("load SelectLevel");
		// The back button reloads SelectLevel. The scene name stays the same, so the reload is
		// shown by the button now being a different object.
		var back = Find("backbtn");
		Run("click backbtn", "wait 0.1");
		Assert.Equal("SelectLevel", Scene);
		Assert.NotSame(back, Find("backbtn"));
	}

	[Fact]
	public void BonusButtonPulsesEveryHalfSecond()
	{
		Run("load SelectLevel", "wait 0.02");
		// The bonus button's x scale alternates between 0.02 and 0 every half second, compared to
		// two decimal places.
		foreach (var scale in new[] { 0.02, 0, 0.02, 0 })
		{
			Run("wait 0.5");
			Assert.Equal(scale, Find("bonuslvl1").transform.localScale.x, 2);
		}
	}

	[Fact]
	public void BallChoiceSizesItsButtonsToTheScreenRecordsTheBallAndGoesHome()
	{
		// The width is set only while the scene loads and is put back in finally. The Home
		// button's 512-pixel width is a fifth of 2560.
		Screen.width = 2560;
		try { Run("load ballselction", "wait 2"); }
		finally { Screen.width = 1280; }
		Assert.Equal(512, Find("Home").guiTexture.pixelInset.width);
		Assert.Equal(0.53, Position("Mgames").x, 3);

		ballselction.selectedball = "ball3";
		Run("click ball1", "wait 0.1");
		Assert.Equal("ball1", ballselction.selectedball);
		Assert.Equal("Loading", Scene);
		Run("load ballselction", "wait 2", "click Home", "wait 0.1");
		Assert.Equal("Menupage", Scene);
	}

	[Fact]
	public void NextAfterALevelLeadsThroughLoadingIntoTheNextLevel()
	{
		// Levelinc 2 leads through Loading into Level2, and pressing Next clears the bonus flag.
		// Both loading textures fill the screen height.
		Levelcom.Levelinc = 2;
		MenuPage.BONNUSLVL_PLAYING = true;
		Run("load Levelcom", "wait 1", "click nextbtn", "wait 0.5");
		Assert.False(MenuPage.BONNUSLVL_PLAYING);
		Assert.Equal("Loading", Scene);
		Assert.Equal(Screen.height, Find("loadingbg").guiTexture.pixelInset.height);
		Assert.Equal(Screen.height, Find("loadimage").guiTexture.pixelInset.height);
		Run("wait 1.5");
		Assert.Equal("Level2", Scene);

		// When the level name is empty, Loading stays loaded after two seconds.
		Loading.levelName = "";
		Run("load Loading", "wait 2");
		Assert.Equal("Loading", Scene);
	}

	[Fact]
	public void FactsPageShowsTheFactOfTheLevelUpToFiveAndOneOfTheFiveAfter()
	{
		// Levelinc 3 shows fact3 with FACTS_STR[2], one index lower than the level. "factspage"
		// also starts with "fact", so it is left out of the count of active fact objects.
		Levelcom.Levelinc = 3;
		Run("load factspage", "wait 0.1");
		Assert.Equal(Factspage.FACTS_STR[2], Find("fact3").GetComponent<TextMesh>().text);
		Assert.Single(Engine.objects, o => o.activeSelf && o.name.StartsWith("fact") && o.name != "factspage");

		// Past level five, one fact object chosen from the five is active. Find returns null for
		// inactive objects, so the NotNull check on "fact" + FACTS_NUMBER means that one is
		// active.
		Levelcom.Levelinc = 8;
		Run("load factspage", "wait 0.1");
		Assert.NotNull(Find("fact" + Factspage.FACTS_NUMBER));
		Assert.Single(Engine.objects, o => o.activeSelf && o.name.StartsWith("fact") && o.name != "factspage");

		// Levelinc 0 leaves every fact object inactive.
		Levelcom.Levelinc = 0;
		Run("load factspage", "wait 0.1");
		Assert.DoesNotContain(Engine.objects, o => o.activeSelf && o.name.StartsWith("fact") && o.name != "factspage");
	}

	[Fact]
	public void HelpPopupHidesFiveSecondsIntoTheLevel()
	{
		// At 4.9 s the help popup is opaque, and by 5.1 s it is hidden.
		Run("load Level1", "wait 4.9");
		Assert.Equal(1, Alpha("helppopup"));
		Run("wait 0.2");
		Assert.Equal(0, Alpha("helppopup"));
	}

	[Fact]
	public void LevelCompleteAddsTheScoreAdvancesTheLevelAndNeverLowersTheUnlockCount()
	{
		// Start: 10 levels unlocked, level 3, score 7, total 5. Result: the level becomes 4, the
		// unlock count stays 10 instead of dropping, the total becomes 5 + 7 = 12, and the view
		// and save flags are cleared.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		Levelcom.Levelinc = 3;
		MenuPage.BONNUSLVL_PLAYING = false;
		BallUserControl.score = 7;
		BallUserControl.totScore = 5;
		BallUserControl.viewcam1 = true;
		savepoints.savepoint1 = true;
		Assert.Contains("ad: LEVEL_COMPLETE", Printed("load Levelcom", "wait 0.1"));
		Assert.Equal(4, Levelcom.Levelinc);
		Assert.Equal(10, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(12, BallUserControl.totScore);
		Assert.Equal("7", Find("collectedcoinsDisp").GetComponent<TextMesh>().text);
		Assert.False(BallUserControl.viewcam1 || savepoints.savepoint1);

		// Completing level 10 raises the unlock count to 11.
		Levelcom.Levelinc = 10;
		Run("load Levelcom", "wait 0.1");
		Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		// With the bonus flag set, Levelinc stays at 11 from the load before.
		MenuPage.BONNUSLVL_PLAYING = true;
		Run("load Levelcom", "wait 0.1");
		Assert.Equal(11, Levelcom.Levelinc);
	}

	[Fact]
	public void LevelCompleteNoAdsAsksForThePurchaseAndHomeLeadsToTheMenu()
	{
		Run("load Levelcom", "wait 1.5");
		// While more games are showing, No Ads asks for no purchase. Once the flag is false, it
		// asks for product1.
		IntegerAdsManager.Instance.IsMoreGamesShowing = true;
		Assert.DoesNotContain("purchase", Printed("click NoAds_Btn", "wait 1"));
		IntegerAdsManager.Instance.IsMoreGamesShowing = false;
		Assert.Contains("purchase product1: unpaid", Printed("click NoAds_Btn", "wait 1"));
		Assert.Equal(3, Position("NoAds_Btn").x, 3);
		Run("click Home_Btn", "wait 0.5");
		Assert.Equal("Menupage", Scene);
	}

	[Fact]
	public void LevelCameraTurnsSmoothlyToItsTarget()
	{
		Run("load Level1", "wait 0.02");
		var camera = Camera.main.transform;
		// Unit vector from the camera to the ball. At first the camera's forward direction is more
		// than 0.01 away from it, and two seconds later it is within 0.01.
		var wanted = (Position("ball") - camera.position) / Vector3.Distance(Position("ball"), camera.position);
		Assert.True(Vector3.Distance(camera.rotation * Vector3.forward, wanted) > 0.01f);
		Run("wait 2");
		Assert.True(Vector3.Distance(camera.rotation * Vector3.forward, wanted) < 0.01f);
	}

	[Fact]
	public void PendulumBarsThrowAPlayerSidewaysAndNothingElse()
	{
		// Each tuple holds a tag, an incoming x speed and the expected x speed. A Player at ±10
		// leaves at ±100, ten times faster with the same sign, while an untagged ball keeps -10.
		foreach (var (tag, speed, thrown) in new[] { ("Player", -10f, -100f), ("Player", 10f, 100f), ("Untagged", -10f, -10f) })
		{
			Run("load Level1");
			var ball = Find("ball");
			ball.tag = tag;
			ball.rigidbody.velocity = new Vector3(speed, 0, 0);
			Run("wait 0.5");
			Assert.Equal(new Vector3(thrown, 0, 0), ball.rigidbody.velocity);
		}
	}

	[Fact]
	public void ObstacleGoesThroughItsWaypointsAndStopsWithoutLoop()
	{
		// At four seconds the obstacle sits on waypoint1. By 14 s it has disabled itself near
		// waypoint3, and one second later it has not moved.
		Run("load Level1", "wait 4");
		var obstacle = Find("obstacle").GetComponent<wpobstacle>();
		Assert.Equal(Position("waypoint1"), Position("obstacle"));
		Run("wait 10");
		Assert.False(obstacle.enabled);
		var stop = Position("obstacle");
		// The allowed distance is the waypoint radius plus one frame of travel, speed × deltaTime.
		Assert.True(Vector3.Distance(Position("waypoint3"), stop) <= obstacle.waypointRadius + obstacle.speed * Time.deltaTime);
		Run("wait 1");
		Assert.Equal(stop, Position("obstacle"));

		Run("load Level1");
		// With loop set, the obstacle is still enabled after 14 s.
		Find("obstacle").GetComponent<wpobstacle>().loop = true;
		Run("wait 14");
		Assert.True(Find("obstacle").GetComponent<wpobstacle>().enabled);

		// OnDrawGizmos leaves the gizmo color red.
		Gizmos.color = Color.white;
		obstacle.OnDrawGizmos();
		Assert.Equal(Color.red, Gizmos.color);
	}

	[Fact]
	public void JoystickSitsAtTheOriginForARightJoystickAndToTheLeftOtherwise()
	{
		// The joystick sits at the origin for a right joystick and at x = -0.7 otherwise. The
		// change to the flag takes effect within 0.02 s, without reloading the level.
		MenuPage.RIGHT_JOYSTICK = true;
		Run("load Level1", "wait 0.02");
		Assert.Equal(new Vector3(0, 0, 0), Position("joystick"));
		MenuPage.RIGHT_JOYSTICK = false;
		Run("wait 0.02");
		Assert.Equal(new Vector3(-0.7f, 0, 0), Position("joystick"));
	}

	[Fact]
	public void LeftJoystickIsEnabledOnAndroidOnly()
	{
		Run("load Level1", "wait 0.02");
		Assert.False(Find("LeftJoystick").guiTexture.enabled);
		// The platform is switched to Android only for this load and put back to LinuxPlayer in
		// finally, so later tests keep the left joystick disabled.
		Application.platform = RuntimePlatform.Android;
		try { Run("load Level1", "wait 0.02"); }
		finally { Application.platform = RuntimePlatform.LinuxPlayer; }
		Assert.True(Find("LeftJoystick").guiTexture.enabled);
	}
}

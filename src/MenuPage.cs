/*
 * Runs the main menu. On start it counts visits, clears the BallUserControl camera flags, requests
 * menu ads and plays an entry animation. A mouse click is raycast from this object's camera.
 * Hitting a named button dims it, sets that button's flag and schedules ButtonsClick 0.3 seconds
 * later, which restores the button's alpha and loads the matching scene. The flags carry the
 * chosen button across that delay.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives scene loads and counts every time a menu is started during the
	/// session.
	/// </summary>
	public static int showedtimes = 0;
	public static bool RIGHT_JOYSTICK;
	public static bool BONNUSLVL_PLAYING;
	
	public GameObject menu_Bg;
	public GameObject bal_img;
	public GameObject play_Btn;
	public GameObject setting_Btn;
	public GameObject moregames_btn;
	public GameObject store_Btn;
	public GameObject achiv_Btn;
	public GameObject leader_Btn;
	public GameObject title_img;
	
	bool playBool;
	bool settingBool;
	bool storeBool;
	bool moreGamesBool;
	bool achivBool;
	bool leaderBool;
	
	void anim()
	{
		
		// FadeFrom and the other From tweens start at the given value and animate back to the
		// object's current state, so everything ends at the layout set in the scene.
		iTween.FadeFrom(title_img.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.1, "islocal", true));		
		// ball img
		iTween.ScaleFrom(bal_img.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1.5, "delay", 0.5, "islocal", true));
		iTween.MoveFrom(bal_img.gameObject, iTween.Hash("x", 10, "time", 1.5, "delay", 0.5, "islocal", true));		
		iTween.RotateFrom(bal_img.gameObject, iTween.Hash("z", -120, "time", 0.85, "delay", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
		
		// Delays stagger the buttons: settings at 0.5 s, store at 0.7, play at 1.6 after the ball
		// tweens finish, and more games at 1.8.
		iTween.MoveFrom(play_Btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 1.6, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(moregames_btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 1.8, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(setting_Btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.5, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(store_Btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.7, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
	}
	// Use this for initialization
	void Start ()
	{
		showedtimes++;
		
		BallUserControl.viewcam1 = false;
		BallUserControl.viewcam2 = false;
		BallUserControl.viewcam3 = false;
		BallUserControl.viewcam4 = false;
		BallUserControl.viewcam5 = false;
		BallUserControl.viewcam6 = false;
		BallUserControl.viewcam7 = false;
		BallUserControl.viewcam8 = false;
		
		BallUserControl.camview1 = false;
		
		
		IntegerAdsManager.Instance.ShowAd(GameState.MENU);
		IntegerAdsManager.Instance.ShowPopupAd(GameState.MENU);		
		anim();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{	
			// Clicks are ignored while the ad manager reports more games as showing.
			if(IntegerAdsManager.Instance.IsMoreGamesShowing)
				return;
			
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.name == "PlayBtn")
				{
					playBool = true;
					iTween.FadeTo(play_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					// The 0.3 s wait lets the dimming fade (0.1 s delay plus 0.1 s fade) play
					// before the scene changes.
					Invoke("ButtonsClick", 0.3f);
				}
				if(hit.transform.name == "SettingsBtn")
				{
					settingBool = true;
					
					iTween.FadeTo(setting_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
				}
				if(hit.transform.name == "StoreBtn")
				{
					storeBool = true;
					
					iTween.FadeTo(store_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
				}
				
				print("btn name...");	
				
			}
		}
	}
	void ButtonsClick()
	{
		// Only flags set by a click are acted on, and each is cleared before its scene load.
		if(playBool)
		{
			playBool = false;
			
			iTween.FadeTo(play_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
			Application.LoadLevel("selectjoystick");
		}
		if(settingBool)
		{
			settingBool = false;
			iTween.FadeTo(setting_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
			Application.LoadLevel("SettingPage");
		}
		if(storeBool)
		{
			storeBool = false;
			iTween.FadeTo(store_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			Application.LoadLevel("StorePage");
		}
	}
}

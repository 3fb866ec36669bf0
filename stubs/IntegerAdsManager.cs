// Stand-in for the ad manager: there is no ad service here, so each request prints one line.
using UnityEngine;

public enum GameState { MENU, SETTINGS, STORE_PAGE, LEVEL_COMPLETE }

public class IntegerAdsManager
{
	public static IntegerAdsManager Instance = new IntegerAdsManager();

	/// <summary>False unless set.</summary>
	public bool IsMoreGamesShowing;

	public void ShowAd(GameState state) => MonoBehaviour.print("ad: " + state);
	public void ShowPopupAd(GameState state) => MonoBehaviour.print("popup ad: " + state);
	public void ShowMoreGames() => MonoBehaviour.print("more games");
}

/*
 * Runs the store screen. On start it shows the store ad and slides its four buttons in one after
 * another. A click is raycast from this object's camera, and a hit on a named button dims it, sets
 * its flag and schedules ButtonsClick 0.3 seconds later. ButtonsClick restores the button's alpha,
 * then returns to the menu scene, starts a Google Play purchase for the first or second SKU, or
 * opens more games.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	public GameObject Home_Btn;
	public GameObject moregames_btn;
	
	public GameObject buy1;
	public GameObject buy2;
	
	bool home_Bool;
	bool moreGamesBool;
	bool buyBtn1_Bool;
	bool buyBtn2_Bool;
	
	void anim()
	{
		// Buttons start at local x 10 and slide back to their scene positions, each 0.2 s after
		// the previous one.
		iTween.MoveFrom(Home_Btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.2, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(moregames_btn.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.4, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(buy1.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.6, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(buy2.gameObject, iTween.Hash("x", 10, "time", 0.5, "delay", 0.8, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
	}
	
	// Use this for initialization
	void Start ()
	{
		IntegerAdsManager.Instance.ShowAd(GameState.STORE_PAGE);
		
		anim();
	}
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				// Logs the name of whatever was hit, which is the string the checks below compare
				// against.
				print(hit.transform.name);
				if(hit.transform.name == "Home_Btn")
				{
					home_Bool = true;
					iTween.FadeTo(Home_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
				}
				if(hit.transform.name == "BuyBtn1")
				{
					buyBtn1_Bool = true;
					iTween.FadeTo(buy1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
				}
				if(hit.transform.name == "BuyBtn2")
				{
					buyBtn2_Bool = true;
					iTween.FadeTo(buy2.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
				}
				// The more-games button is matched by the object name MG_Store, not by the field
				// name.
				if(hit.transform.name == "MG_Store")
				{
					moreGamesBool = true;
					
					iTween.FadeTo(moregames_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
					Invoke("ButtonsClick", 0.3f);
					
				}
			
			}
		}
	}
	
	void ButtonsClick()
	{
		if(home_Bool)
		{
			home_Bool = false;
			iTween.FadeTo(Home_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			Application.LoadLevel("Menupage");
		}
		
		if(buyBtn1_Bool)
		{
			buyBtn1_Bool = false;			
			iTween.FadeTo(buy1.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));			
			// Indexes 0 and 1 of the IntegerInApps SKU list belong to BuyBtn1 and BuyBtn2, so the
			// list must hold at least two entries or this indexing throws.
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
		}
		if(buyBtn2_Bool)
		{
			buyBtn2_Bool = false;
			
			iTween.FadeTo(buy2.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
		}
		if(moreGamesBool)
		{
			moreGamesBool = false;
			iTween.FadeTo(moregames_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			IntegerAdsManager.Instance.ShowMoreGames();
		}
	}
}

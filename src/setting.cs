/*
 * Runs a settings screen. On start it slides three buttons in from local x 10 with staggered
 * delays and asks for an ad. Each left click casts a ray from this object's camera. Hitting the
 * home or more-games button sets its flag and dims it to half alpha. ButtonsClick then runs 0.3
 * seconds later, restores the alpha, and either loads Menupage or opens more games.
 */
using UnityEngine;

public class setting : MonoBehaviour 
{
	public GameObject home_Btn;
	public GameObject moregames_btn;
	public GameObject soundbtn;
	bool homeBool,moreGamesBool,shareBool;
	
	// Use this for initialization
	void Start () 
	{
		iTween.MoveFrom(home_Btn.gameObject,iTween.Hash("x",10,"time",0.5,"delay",0.2,"islocal",true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(moregames_btn.gameObject,iTween.Hash("x",10,"time",0.5,"delay",0.6,"islocal",true, "easeType", iTween.EaseType.easeOutBack));
		iTween.MoveFrom(soundbtn.gameObject,iTween.Hash("x",10,"time",0.5,"delay",0.4,"islocal",true, "easeType", iTween.EaseType.easeOutBack));
		
		IntegerAdsManager.Instance.ShowAd(GameState.SETTINGS);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
			if (Input.GetMouseButtonDown(0))
			{
				Ray ray=camera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit))
				{
					if(hit.transform.name=="Home_Btn")
					{
						homeBool=true;
						iTween.FadeTo(home_Btn.gameObject,iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
						// The 0.3-second delay lets the half-alpha fade play before the action
						// runs. The flag set above tells ButtonsClick which button was pressed.
						Invoke("ButtonsClick",0.3f);
					}
					if(hit.transform.name=="MG_sttng")
					{
						moreGamesBool=true;
						iTween.FadeTo(moregames_btn.gameObject,iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
						Invoke("ButtonsClick",0.3f);
					}
					print("btn name...");
				}
			}
	}
	
	void ButtonsClick()
	{
		if(homeBool==true)
		{
		homeBool=false;
		iTween.FadeTo(home_Btn.gameObject,iTween.Hash("alpha",1f,"time",0.1f,"delay",0.1f));
		Application.LoadLevel("Menupage");
		}
		if(moreGamesBool==true)
		{
		moreGamesBool=false;
		iTween.FadeTo(moregames_btn.gameObject,iTween.Hash("alpha",1f,"time",0.1f,"delay",0.1f));
		
		IntegerAdsManager.Instance.ShowMoreGames();
		}
	}
}

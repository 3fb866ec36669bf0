/*
 * Runs the level-complete screen. Start shows an ad, clears camera and save-point flags, adds the
 * level score to the running total, advances the static level counter unless a bonus level was
 * played, and stores the next scene name for the Loading scene. Start also raises the saved unlock
 * count, slides the buttons in and fills the score texts. Update raycasts each click against
 * button objects by name, sets a flag and dims that button. ButtonsClick runs 0.3 s later, reads
 * and clears that flag, then loads a scene or starts a purchase.
 */
using UnityEngine;
using System.Collections;

public class Levelcom : MonoBehaviour
{

    public GameObject Home_Btn;
    public GameObject noads_btn;
    public GameObject achiv_Btn;
    public GameObject leader_Btn;
    public GameObject nextbtn;
    public GameObject scoreborad;
    public TextMesh totalscoreDisp;
    public TextMesh lvlscoreDisp;
    public TextMesh collectedcoinsDisp;
    public GUIStyle guiStyle;
    GUITexture playBtn;
    GUITexture totalcoin;

    public string NextLevel;

    /// <summary>
    /// Static, so it survives scene loads; it starts at 1, so after Level1 completes it becomes 2
    /// and NextLevel is "Level2".
    /// </summary>
    public static int Levelinc = 1;
        int increment;
        public static string nextLevel;
        private bool nextBtnBool;
        private bool homeBool;
        private bool noadsBool;
        private Color myColor;

        public static bool fromLevelComplete;
        public Color selectedOverColor;

        public static int nextlevel;

        public int unlocklevel;
        /// <summary>
        /// MoveFrom starts each object at local x 10 and eases it back to its placed position over
        /// 0.5 s; the delays of 0.01, 0.2, 0.4 and 1 s make them arrive one after another.
        /// </summary>
        void anim()
        {
            iTween.MoveFrom(Home_Btn.gameObject, iTween.Hash("x", 10, "time", 0.5f, "delay", 0.01f, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
            iTween.MoveFrom(nextbtn.gameObject, iTween.Hash("x", 10, "time", 0.5f, "delay", 0.2f, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
            iTween.MoveFrom(noads_btn.gameObject, iTween.Hash("x", 10, "time", 0.5f, "delay", 0.4f, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
            iTween.MoveFrom(scoreborad.gameObject, iTween.Hash("x", 10, "time", 0.5f, "delay", 1, "islocal", true, "easeType", iTween.EaseType.easeOutBack));
        }
        // Use this for initialization
    void Start()
    {
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		
        print(" in lc start1 :" + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        // Integer division, so a 1080-pixel-high screen gives a font size of 36.
        guiStyle.fontSize = Screen.height / 30;
        BallUserControl.viewcam1 = false;
        BallUserControl.viewcam2 = false;
        BallUserControl.viewcam3 = false;
        BallUserControl.viewcam4 = false;
        BallUserControl.viewcam5 = false;
        BallUserControl.camview1 = false;
        savepoints.savepoint1 = false;
        savepoints.savepoint2 = false;
        savepoints.noSavePoints = false;
        myColor.a = 0;
        // After 2 seconds the coroutine sets hidegui.
        StartCoroutine(wait());
        // Adds this level's score once per Start, so entering this scene again without a new level
        // would count the same score twice.
        BallUserControl.totScore = BallUserControl.totScore + BallUserControl.score;
        Invoke("delaySubmit",0.5f);
       
          // A bonus level leaves the counter unchanged, so NextLevel keeps the same number.
          if(!MenuPage.BONNUSLVL_PLAYING)
         {
         Levelinc++;
         }
      

        NextLevel = "Level" + Levelinc;
        Loading.levelName = NextLevel;
        // Only raises the stored value: if 5 levels are unlocked and Levelinc is 3, the saved 5
        // stays.
        if (Levelinc >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, Levelinc);
        }
        anim();
        totalscoreDisp.text = GameManager.totalCoin.ToString();
        lvlscoreDisp.text = GameManager.foundCoin.ToString();
        collectedcoinsDisp.text = BallUserControl.score.ToString();
    }

     
    void delaySubmit() {
    }



    void ShakeComplete()
    {
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
				// Clicks are ignored while the more-games overlay is showing.
				if(IntegerAdsManager.Instance.IsMoreGamesShowing)
					return;
			
            // Uses the camera on this GameObject; the buttons need colliders, and the hit is
            // matched by object name.
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.name == "nextbtn")
                {
					MenuPage.BONNUSLVL_PLAYING=false;
        	
                    // The flag tells ButtonsClick which action to take; the 0.3 s delay lets the
                    // fade to half alpha play first.
                    nextBtnBool = true;
                    iTween.FadeTo(nextbtn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }

                if (hit.transform.name == "Home_Btn")
                {
				
                    homeBool = true;
                    iTween.FadeTo(Home_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }
                if (hit.transform.name == "NoAds_Btn")
                {
					noadsBool = true;
                     iTween.FadeTo(noads_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                     Invoke("ButtonsClick", 0.3f);

                }
            }
        }
    }

    /// <summary>
    /// Each set flag is cleared and its button faded back to full alpha; if several flags are set,
    /// every matching branch runs.
    /// </summary>
    void ButtonsClick()
    {
        
        if (nextBtnBool)
        {
            nextBtnBool = false;
            iTween.FadeTo(nextbtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
            // The Loading scene receives the level name that Start put in Loading.levelName.
            Application.LoadLevel("Loading");
        }
        if (homeBool)
        {
            homeBool = false;
            iTween.FadeTo(Home_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
            Application.LoadLevel("Menupage");
        }
        if (noadsBool)
        {
			print("noAds function......");
            noadsBool = false;
            iTween.FadeTo(noads_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			// Starts a purchase of the first product in allSkus.
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
            // The button slides to x 10 if the stored value read as a string is "true" or read as
            // an int is 17, and to x 3 otherwise.
            if (PlayerPrefs.GetString(gameEnum.LevelsUnlocked) == "true" && noads_btn || PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 17 && noads_btn)
            {
                iTween.MoveTo(noads_btn.gameObject, iTween.Hash("x", 10f, "time", 0.5f, "delay", 0.1));
            }
            else
            {
                iTween.MoveTo(noads_btn.gameObject, iTween.Hash("x", 3f, "time", 0.5f, "delay", 0.1));
            }

        }
    
    }

    /// <summary>
    /// Tests whether the screen position lies inside playBtn's screen rectangle before clearing the
    /// bonus flag and loading factspage.
    /// </summary>
    void loadonclick(Vector2 position)
    {
        if (playBtn.GetScreenRect().Contains(position))
        {
            
            print(" a lvl completed :: " + Levelinc);
            MenuPage.BONNUSLVL_PLAYING=false;
            Application.LoadLevel("factspage");
        }
    }

    /// <summary>
    ///  this function is used to stop the score dispay
    /// </summary>
    IEnumerator wait()
    {
        GUI.contentColor = Color.white;
        yield return new WaitForSeconds(2); hidegui = true;
        
    }
    bool hidegui;

    

  
  
}

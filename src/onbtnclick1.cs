/*
 * Handles the bonus-level screen. Start slides the back button and titles into place. OnMouseDown
 * branches on the name of the object this script is attached to. A bonus button first tweens its
 * unlock popup into view. If the saved LevelsUnlocked count reaches that button's threshold of 5,
 * 10 or 15, it then sets MenuPage.BONNUSLVL_PLAYING and loads the bonus scene.
 */
using UnityEngine;

public class onbtnclick1 : MonoBehaviour {

    public GameObject backbtn;
    public GameObject bonustitle1;
    public GameObject bonustitle2;
    public GameObject bonustitle3;
    public GameObject bonus_title;

    public GameObject unlockpopup5;
    public GameObject unlockpopup10;
    public GameObject unlockpopup15;
    
    // Use this for initialization
    void Start()
    {
        anim();
    }

    /// <summary>
    /// OnMouseDown needs a collider on this object; an unrecognised object name does nothing.
    /// </summary>
    void OnMouseDown()
    {
        if (this.gameObject.name == "backbtn")
        {
            Application.LoadLevel("SelectLevel");
        }

        if (this.gameObject.name == "bonuslvl1")
        {
            iTween.MoveTo(unlockpopup5, iTween.Hash("y", 1.240288, "time", 1, "delay", 0.5));
        }
        if (this.gameObject.name == "bonuslvl2")
        {
            iTween.MoveTo(unlockpopup10, iTween.Hash("y", 1.240288, "time", 1, "delay", 0.5));
        }
        if (this.gameObject.name == "bonuslvl3")
        {
            iTween.MoveTo(unlockpopup15, iTween.Hash("y", 1.178086, "time", 1, "delay", 0.5));
        }
		
		// Runs after the popup tween has started, so a locked level just leaves the popup moving
		// in. Scene names do not follow the button numbers: 1 loads bonuslevel4, 2 loads
		// bonuslevel2 and 3 loads bonuslevel6.
		if(this.gameObject.name == "bonuslvl1")
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so nothing unlocks until a count has
			// been saved.
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5)
			{
				MenuPage.BONNUSLVL_PLAYING=true;
				Application.LoadLevel("bonuslevel4");
				unlockpopup5.gameObject.SetActive(false);
			}
			
		}
		
		if(this.gameObject.name == "bonuslvl2")
		{
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
			{
				MenuPage.BONNUSLVL_PLAYING=true;
				Application.LoadLevel("bonuslevel2");
				unlockpopup10.gameObject.SetActive(false);
			}
		}
		
		if(this.gameObject.name == "bonuslvl3")
		{
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=15)
			{
				MenuPage.BONNUSLVL_PLAYING=true;
				Application.LoadLevel("bonuslevel6");
				unlockpopup15.gameObject.SetActive(false);
			}
		}      
    }

    void anim()
    {
        // Delays from 0.6 to 1 s stagger the entrances; only the named axis is tweened.
        iTween.MoveTo(backbtn, iTween.Hash("x", -3.401765, "time", 1, "delay", 1));
        iTween.MoveTo(bonustitle1, iTween.Hash("x", -3.826637, "time", 1, "delay", 0.7));
        iTween.MoveTo(bonustitle2, iTween.Hash("y", 0.8835702, "time", 1, "delay", 0.9));
        iTween.MoveTo(bonustitle3, iTween.Hash("x", 3.107607, "time", 1, "delay", 0.8));
        iTween.MoveTo(bonus_title, iTween.Hash("y", 5.603222, "time", 1, "delay", 0.6));
    }
}

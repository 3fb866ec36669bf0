/*
 * Runs a screen with a home button and a next button. Awake instantly hides the background and
 * moves both buttons off-screen, and Start then fades and slides them in. Update raycasts each
 * click from this object's camera. A hit on HomeBtn or NextPlayBtn sets that button's flag and
 * dims it, and 0.3 s later ButtonsClick loads the menu or level-select scene.
 */
using UnityEngine;

public class selejoysticanim : MonoBehaviour {

    public GameObject JoyBackground;
    public GameObject next_btn;
    public GameObject home_btn;
     
    bool home_Bool;
    bool nextbtnBool;
    void Awake()
    {
        // Tween times of 0.001 s act as an immediate jump, so Start's tweens begin from the hidden
        // state.
        iTween.FadeTo(JoyBackground.gameObject, iTween.Hash("alpha", 0.0f, "time", 0.001f));
        iTween.MoveTo(home_btn.gameObject, iTween.Hash("x", -8, "time", 0.001f));
        iTween.MoveTo(next_btn.gameObject, iTween.Hash("y", -5, "time", 0.001f));

    }
	void Start () 
	{
        iTween.FadeTo(JoyBackground.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.1f));
        iTween.MoveTo(next_btn, iTween.Hash("y", -0.62, "time", 1, "delay", 0.5));
        iTween.MoveTo(home_btn, iTween.Hash("x", -5.5, "time", 1, "delay", 0.5));

	}
     /// <summary>
     /// Called through Invoke 0.3 s after a click, which leaves time for the dimming fade (0.1 s
     /// delay plus 0.1 s) to show before the scene changes.
     /// </summary>
     void ButtonsClick()
    {
        if (home_Bool)
        {
            iTween.FadeTo(home_btn.gameObject, iTween.Hash("alpha", 1, "time", 0.1f, "delay", 0.1f));
            Application.LoadLevel("Menupage"); 
        }
        if (nextbtnBool)
        {
            iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha", 1, "time", 0.1f, "delay", 0.1f));
            
            Application.LoadLevel("SelectLevel"); 
        }
    }
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {

                if (hit.transform.name == "HomeBtn")
                {
                    home_Bool = true;
                    iTween.FadeTo(home_btn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }
                if (hit.transform.name == "NextPlayBtn")
                {
                    nextbtnBool = true;
                    iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }

            }
        }      
	}
}

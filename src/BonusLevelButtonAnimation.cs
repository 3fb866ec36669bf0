/*
 * Pulses the assigned button endlessly: scaleIn and scaleOut each schedule the other after 0.5 s,
 * while tweening its x and y scale linearly over 0.5 s between 0 and 0.02.
 */
using UnityEngine;

public class BonusLevelButtonAnimation : MonoBehaviour {

    public GameObject BonusLevelButton;

    // Use this for initialization
    void Start () {
        scaleOut();
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    public void scaleIn()
    {
        Invoke("scaleOut",0.5f);
        iTween.ScaleTo(BonusLevelButton, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }

    public void scaleOut()
    {
        Invoke("scaleIn", 0.5f);
        iTween.ScaleTo(BonusLevelButton  , iTween.Hash("x", 0.02f, "y", 0.02f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }
}

/*
 * Five seconds after start, hides the popup at once by tweening its alpha to 0 with zero time.
 */
using UnityEngine;
using System.Collections;

public class HelpPopup : MonoBehaviour
{
    public GameObject helppopup;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(5);
        iTween.FadeTo(helppopup, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
    }

    // Update is called once per frame
    void Update()
    {

    }
}

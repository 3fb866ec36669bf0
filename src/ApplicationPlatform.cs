/*
 * Shows the GUITexture on the object named LeftJoystick only when running on Android.
 */
using UnityEngine;

public class ApplicationPlatform : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
		if(name == "LeftJoystick")
		{
			if(Application.platform == RuntimePlatform.Android)
				GetComponent<GUITexture>().enabled = true;
		}
	}
}

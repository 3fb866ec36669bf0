/*
 * Moves this object to the origin when MenuPage.RIGHT_JOYSTICK is set, and otherwise to x = -0.7.
 * Update reapplies this every frame, so a flag change shows at once.
 */
using UnityEngine;

public class kkjoystickpos : MonoBehaviour {

    bool rightt;

    void Awake()
    {
        if (MenuPage.RIGHT_JOYSTICK == true)
        {
            transform.position = Vector3.zero;
        }

        else
        {
            transform.position = new Vector3(-0.7f, 0, 0);
        }
    }

    void Update()
	{
        if (MenuPage.RIGHT_JOYSTICK == true)
        {
            transform.position = Vector3.zero;
        }

        else
        {
            transform.position = new Vector3(-0.7f, 0, 0);
        }
	}
}

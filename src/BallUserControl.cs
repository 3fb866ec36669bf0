using UnityEngine;

public class BallUserControl : MonoBehaviour
{
	// Camera-view flags of the level; static, so the menu and level complete screens clear them.
	public static bool viewcam1, viewcam2, viewcam3, viewcam4, viewcam5, viewcam6, viewcam7, viewcam8;
	public static bool camview1;
	public static int score;
	public static int totScore;
}

/*
 * A loading screen that spins a wheel until the level named by the static levelName has fully
 * streamed, then loads it. Start sizes the text, background and wheel from the screen size. Update
 * advances the angle and polls the stream progress. OnGUI draws the rotated wheel.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	public static int getLevelName;
	private GUITexture bgtexture;
	public Texture2D wheelTexture;
	private GUITexture wheelbase;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUIText loadingtext;
	private float angle = 10f;
	private Vector2 deltaPivot = Vector2.zero;
	public static string levelName = System.String.Empty;
	private GUITexture loadingpage;
	private float min;
	// Use this for initialization
	void Start () {
	
		loadingtext= GameObject.Find("loadText").guiText;
		loadingtext.pixelOffset = new Vector2(Screen.width/2.2f,Screen.width/10);
		loadingpage= GameObject.Find("loadingbg").guiTexture;
		loadingpage.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		// The wheel is a square one tenth of the screen width, centred by subtracting width/20
		// from the midpoint. For example, an 800x600 screen gives (360, 260, 80, 80).
		wheelPosition = new Rect(Screen.width/2-Screen.width/20,Screen.height/2-Screen.width/20,Screen.width/10,Screen.width/10);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns at 100 degrees per second, whatever the frame rate.
		angle += 100 * Time.deltaTime;
		
		float minValue = Application.GetStreamProgressForLevel(levelName);
		if(min <=minValue)
		{
			min=min+1;
			
		}
		if(Application.GetStreamProgressForLevel(levelName)==1)
		{
			
			StartCoroutine(wait());
			
		}
	}
	
	void OnGUI()
	{
				
		Matrix4x4 GUIMatrix = GUI.matrix;
		
		
				
		GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
		
		
		
	
		GUI.DrawTexture(wheelPosition, wheelTexture);
		
		// Restoring the saved matrix keeps the rotation off any GUI drawn later.
		GUI.matrix = GUIMatrix;
	}
	
		
	/// <summary>
	/// Waits one second after streaming completes before switching levels.
	/// </summary>
	IEnumerator wait(){
		
		yield return new WaitForSeconds(1.00f);
		Application.LoadLevel(levelName);
	}
	
		
	
	
}

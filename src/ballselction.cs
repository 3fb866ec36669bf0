/*
 * Drives the ball-selection screen. Start resizes the Home and More Games GUITextures in
 * proportion to screen width, slides them in, and looks up textures and ball objects by name.
 * While the left button is held, Update raycasts from the main camera. Hitting ball1, ball2 or
 * ball3 stores that name in the static selectedball and loads the Loading scene. A press inside
 * Home's screen rect loads Menupage instead.
 */
using UnityEngine;

public class ballselction : MonoBehaviour {
	public static int currentlevel = 1;
	private float zval,xval,xdashval,ydashval,buttonwidth,buttonheight,pageres,minscreen;
	private GUITexture shadow1;
	
	
	private Vector3 shadowPos1 = new Vector3(0.3f,0.64f,1);
	private Vector3 Homebtnpos = new Vector3(0.32f,0.05f,0);
	private Vector3 moregamebtnpos = new Vector3(0.53f,0.05f,0);
	
	
	/// <summary>
	/// Static, so the value outlives this component across the Application.LoadLevel calls below;
	/// it stays null until a ball is hit.
	/// </summary>
	public  static string selectedball;
	
	public  bool unlock;
	
	
	private GUITexture title;
	private int levelcompletecheck1;
	
	
	private GUITexture backBtn;
	private GUITexture bg;
	private GUITexture innerbg;
	private GUITexture Stitle;
	private GUITexture Homebtn;
	private GUITexture moregamebtn;
	private Texture2D  before;
	private GameObject[] locks = new GameObject[10];
	
	
	private Texture2D 	after1;
	private Texture2D 	after2;
	private Texture2D  after3;
	
	private GameObject[] 	levelNumbers=new GameObject[10];
	private int increase =	7;
	private GameObject balls;
	private GameObject ball1;
	private GameObject ball2;
	private GameObject ball3;
	private	RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	private int totallevels = 8;	
	
	public string selectedCar;            // Which car is selected
	
	private int clickCount;
	public Color selectedOverColor;       // The color a car becomes when it is selected
	
	private float[] num=new float[4];
	private int[] numbers=new int[13]{1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};
	
	void xfun(float buttonwidth,float buttonheight){
		xval=buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval=buttonwidth* minscreen/pageres;
	}
	
	void ydashfun(float minscreen,float xdashval){
		ydashval=minscreen/xdashval;
	}
	
	void zfun(){
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// The chain reduces to ydashval = pageres / buttonwidth and zval = pageres / buttonheight,
	/// because minscreen cancels. Dividing Screen.width by these scales both sides by Screen.width
	/// / 1280 and keeps the aspect ratio, so on a 640 px screen a 256x128 inset becomes 128x64.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		// The helpers write shared fields instead of returning values. ydashfun must follow
		// xdashfun and zfun must come last, because each reads fields set by the earlier steps.
		ydashfun(minscreen,xdashval);
		zfun();
	}

	void Start () {
		Homebtn=GameObject.Find("Home").guiTexture;
		// Sizing uses this class's own helpers and their results. Example: a 256x128
		// inset gives x'=96, y'=5, z=10, so on a 1280 px wide screen the button becomes 256x128.
		buttoncalculations(Homebtn.pixelInset.width,Homebtn.pixelInset.height,1280,480);
		Homebtn.pixelInset = new Rect(0, 0,Screen.width/(ydashval),Screen.width/(zval));
		
		moregamebtn=GameObject.Find("Mgames").guiTexture;
		buttoncalculations(moregamebtn.pixelInset.width,moregamebtn.pixelInset.height,1280,480);
		moregamebtn.pixelInset = new Rect(0, 0,Screen.width/(ydashval),Screen.width/(zval));
		
		iTween.MoveTo(Homebtn.gameObject, iTween.Hash("x", Homebtnpos.x, "time", 0.5,"delay",1));
		iTween.MoveTo(moregamebtn.gameObject, iTween.Hash("x", moregamebtnpos.x, "time", 0.5,"delay",1));
		
		
		before = Resources.Load("lock") as Texture2D;
		after1 = Resources.Load("unlock1") as Texture2D;
		after2 = Resources.Load("unlock2") as Texture2D;
		after3 = Resources.Load("unlock3") as Texture2D;
		
		
		balls = GameObject.Find("balls");
		ball1 = GameObject.Find("ball1");
		ball2 = GameObject.Find("ball2");
		ball3 = GameObject.Find("ball3");
	}
	
	void Update () {
		// GetMouseButton is true on every frame the button is held, not only the press frame, so
		// both checks repeat each held frame until a scene loads.
		if(Input.GetMouseButton(0)) {
			MovementControl(Input.mousePosition);
		}
		
		if(Input.GetMouseButton(0)) {
			loadonclick(Input.mousePosition);
		}
	}
	
	void MovementControl(Vector2 position) {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
		if (Physics.Raycast (ray, out hit)) {
		
			// The name of the hit object picks the ball; a hit on anything else does nothing.
			if(hit.transform.name =="ball1")
			{
				selectedball="ball1";
				print("selectedball.."+ballselction.selectedball);
				
				Application.LoadLevel("Loading");
				
			}
			
			if(hit.transform.name =="ball2")
			{
				selectedball="ball2";
				Application.LoadLevel("Loading");
			}
			
			if(hit.transform.name =="ball3")
			{
				Application.LoadLevel("Loading");
				selectedball="ball3";
			}
			  
		}
		
	}
	
	void loadonclick(Vector2 position) {
		// GetScreenRect is in screen pixels with a bottom-left origin, the same space as
		// Input.mousePosition.
		if(Homebtn.GetScreenRect().Contains(position)) {
			Application.LoadLevel("Menupage");
		}
	}	
		
	void loadGame(string levelName) {
		
		 
		
	}
}

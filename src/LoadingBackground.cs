using UnityEngine;

public class LoadingBackground : MonoBehaviour {
    private GUITexture loadingpage;
    // Use this for initialization
    void Start () 
	{
        loadingpage = GameObject.Find("loadimage").guiTexture;
        // Stretches the loading image to cover the whole screen at the current resolution.
        loadingpage.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

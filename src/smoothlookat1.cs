using UnityEngine;

public class smoothlookat1 : MonoBehaviour
{
	public Transform target;
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	
    private float distance = 12.0f;
    private float height = 10.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
	public float smooth1 = 6.0f;
		
	public static float angle=176f;
		
	private int camviewvalue;
	private Vector3 camview1;
	public static int totalLoadCount;
	private GameObject driver1;
	private GameObject intropos;

	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	 private int displaySeconds;
     private int displayMinutes;
	 private int countDownSeconds;
	 private string text;
	 private float waittime;


	void Awake()
	{
		// Statics outlive scene loads, so the angle is reset to 180 on every load, overriding the
		// 176 initializer.
		angle  =  180f;

	}


	void Update()
	{	
		print("camvieew" + camviewvalue);
		SmoothLookAt();	
	}

	void SmoothLookAt()
	{
		  var rotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
         // The blend factor is smooth1 times frame time: at 6 and 60 fps that is 0.1, closing a
         // tenth of the remaining turn per frame.
         transform.rotation = Quaternion.Lerp(transform.rotation, rotation, smooth1 * Time.deltaTime);
		
	}

	
	void Cam() {
        // Early out if we don't have a target
		if (!target) return;
		
        // Calculate the current rotation angles
		var wantedRotationAngle =target.eulerAngles.y-angle;
	    var wantedHeight = target.position.y + height;
		
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;
		
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // The offset is reversed, so at 180 the camera sits 12 units along the target's own
        // forward.
        transform.position -= currentRotation * Vector3.forward * distance;
		
        // Set the height of the camera
        transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
        // Always look at the target
	
        	transform.LookAt (target);
	}


}

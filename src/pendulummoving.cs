/*
 * When a Player-tagged object collides with this object, sets the player's velocity to 100 units
 * left if this object is named leftbar, or right if it is named rightbar.
 */
using UnityEngine;

public class pendulummoving : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision other)
	{
		if(gameObject.transform.name =="leftbar" && other.gameObject.tag == "Player")
		{
			print ("hi");
			other.gameObject.rigidbody.velocity = Vector3.left *100;
		}
		if(gameObject.transform.name =="rightbar" && other.gameObject.tag == "Player")
		{
			print("hi 2");

			other.gameObject.rigidbody.velocity = Vector3.right * 100;
		}
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Moves this object from waypoint to waypoint at a fixed speed; it starts moving toward waypoint 0
/// at once, but only advances past a waypoint after the five-second wait.
/// </summary>
public class wpobstacle : MonoBehaviour
{
    // PUBLIC VARIABLES
    public Transform[] waypoints;
    public float waypointRadius = 1.0f;
    public float speed = 2.0f;
    public bool loop;    
 
    // PRIVATE VARIABLES
    Vector3 currentHeading;
    Vector3 targetHeading;
    int targetwaypoint;              // index to waypoint array
    Transform _transform;            // cached transform
    bool isstart;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(wait());
        _transform = transform; // cached transform is faster
        
        targetwaypoint = 0;

        isstart = false;
               
    }
    
    // Update is called once per frame
    void Update()
    {
        
        // if we are there then start moving towards next waypoint
        if (isstart &&Vector3.Distance(_transform.position,waypoints[targetwaypoint].position) <= waypointRadius)
        {
            // if we are at the end of waypoints set the waypoint to the start else move along
            if (++targetwaypoint >= waypoints.Length)
            {
                // Wraps to the first waypoint; without loop the component disables itself, so it
                // stops after arriving back at waypoint 0.
                targetwaypoint = 0;
                if (!loop)
                    enabled = false;
            }
        }
        // Runs every frame even before isstart is set, so the obstacle drifts to the first
        // waypoint during the wait; an empty waypoints array throws here.
        _transform.position = Vector3.MoveTowards(_transform.position,waypoints[targetwaypoint].position, Time.deltaTime * speed);
        // Exact Vector3 equality, which MoveTowards reaches once the remaining distance is within
        // one frame's step.
        if (_transform.position == waypoints[waypoints.Length - 1].position)
        {
            print("destination"); 
        }
    }
    
    public void OnDrawGizmos()
    {
        if (waypoints == null) return;
        // Gizmos draw each waypoint's arrival sphere and a line back to the previous waypoint; the
        // closing segment of a loop is not drawn.
        for (int i = 0; i < waypoints.Length; i++)
        {
            Gizmos.color = new Color(.9f, 0, 0, 0.3f);
            Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
            Gizmos.color = Color.red;
            Vector3 start = waypoints[i].position;
            if (i > 0)
            {
                Vector3 end = waypoints[i - 1].position;
                Gizmos.DrawLine(end, start);
            }
        }
    }
    /// <summary>
    /// Holds back waypoint advancing for five seconds after Start.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
        isstart = true;
    }

}

/*
 * Moves the object at constant speed through Waypoints in order and loops back to the first. Its
 * rotation is blended between the current and next waypoint's rotations. Start snaps it to
 * StartIndex. Each Update either jumps from the last waypoint to the first when TeleportLast is
 * set, or keeps moving and advances the index once it is within 0.25 of the next point.
 */
using UnityEngine;

public class WaypointRunner : MonoBehaviour 
{
    private const float WAYPOINT_REACHED_DIST = 0.25f;
    public int StartIndex;

	public Transform[] Waypoints = new Transform[0];
	public float Velocity = 10.0f;
    public bool TeleportLast = true;
    
    private int m_currentIndex;
    /// <summary>
    /// The rotation the object had before Start snapped it. It is multiplied on after the waypoint
    /// blend, so the model keeps its own facing offset.
    /// </summary>
    private Quaternion m_rotationOffset;

    void Start()
    {
		if (Waypoints.Length == 0) 
		{	
			Debug.LogError("Waypoints are not defined for " + this.gameObject.name);
		}   
        m_rotationOffset = transform.rotation;
        transform.position = Waypoints[StartIndex].position;
        transform.rotation = Waypoints[StartIndex].rotation;
        m_currentIndex = StartIndex;
    }

	void Update () 
	{
		if (Waypoints.Length == 0) 
		{	
			Debug.LogError("Waypoints are not defined for " + this.gameObject.name);
		}		    

        // Teleports to first waypoint when the last one is reached
        if (TeleportLast && m_currentIndex == Waypoints.Length - 1)
        {
            transform.position = Waypoints[0].position;
            transform.rotation = Waypoints[0].rotation;
            m_currentIndex = 0;
        }

        int nextIndex = getNextIndex(m_currentIndex);
        Vector3 target = Waypoints[nextIndex].position;
        // At most one waypoint is passed per frame. A high Velocity can overshoot the 0.25 radius
        // and then turn back.
        if ((target - transform.position).magnitude < WAYPOINT_REACHED_DIST)
        {
            m_currentIndex = nextIndex;
            nextIndex = getNextIndex(m_currentIndex);
            target = Waypoints[nextIndex].position;
        }  

        Vector3 direction = target - transform.position;
        Vector3 unitDir = direction.normalized;
        transform.position += Velocity * unitDir * Time.deltaTime;

        // Remaining distance over segment length. For example, a segment 10 long with 4 left gives
        // 0.4, so the blend is 0.6 of the way toward the next rotation.
        float lerpValue = direction.magnitude / (target-Waypoints[m_currentIndex].position).magnitude;
        lerpValue = 1 - Mathf.Clamp(lerpValue, 0, 1);
        transform.rotation = Quaternion.Lerp(Waypoints[m_currentIndex].rotation, Waypoints[nextIndex].rotation, lerpValue) * m_rotationOffset;

	  }

    private int getNextIndex(int pCurrIndex)
    {
        int nextIndex = pCurrIndex + 1;
		// Past the last waypoint, the index wraps to the first.
		if (nextIndex >= Waypoints.Length)
		{
			nextIndex = 0;	
		}
        return nextIndex;
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(this.transform.position, 0.5f);
    }
}

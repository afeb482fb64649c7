/*
 * Sends OnPlayerCollision to PedestrianRoot when any collider outside that root's hierarchy enters
 * this trigger, and disables the waypoint movement if it is assigned.
 */
using UnityEngine;

public class PedestrianCollisionReporter : MonoBehaviour
{
	public WaypointRunner WaypointScript;
	public GameObject PedestrianRoot;
	
	void Start ()
	{
		if(PedestrianRoot == null)
		{
			Debug.LogError("PedestrianCollisionReporter: PedestrianRoot is not set!");
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(!other.gameObject.transform.IsChildOf(PedestrianRoot.transform))
		{
			PedestrianRoot.SendMessage("OnPlayerCollision");
			if(WaypointScript)
			{
				WaypointScript.enabled = false;
			}
		}
			
	}
}

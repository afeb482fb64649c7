/*
 * When the object is selected in the editor, draws a green sphere and a forward ray at each direct
 * child transform.
 */
using UnityEngine;

public class WaypointListGizmo : MonoBehaviour 
{
	void OnDrawGizmosSelected() 
	{
		Gizmos.color = Color.green;
		foreach(Transform trans in transform)
		{
			Gizmos.DrawSphere(trans.position, 0.75f);
			Gizmos.DrawRay (trans.position, trans.forward);
		}
	}
}

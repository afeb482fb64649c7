/*
 * Helpers for GameObject hierarchies: finding the topmost ancestor, setting Rigidbody flags on an
 * object and all its descendants, including inactive ones, and reparenting while keeping local
 * transform values.
 */
using UnityEngine;
// Custom script for handling game object
public class UtilityGameObject {
	/// <summary>
	/// Tries to Find Parent in the hierarchy.
	/// If not found retursns itself
	/// </summary>
	public static GameObject FindRootParent(GameObject pChild){
		return pChild.transform.root.gameObject;
	}
	
	public static void SetKinematicRecursive(GameObject pObject, bool pIsKinematic) {
		Rigidbody[] rigids = pObject.GetComponentsInChildren<Rigidbody>(true);
		foreach(Rigidbody body in rigids) {
			body.isKinematic = pIsKinematic;
		}
	}

	public static void SetUseGravityRecursive(GameObject pObject, bool pUseGravity) {
		Rigidbody[] rigids = pObject.GetComponentsInChildren<Rigidbody>(true);
		foreach(Rigidbody body in rigids) {
			body.useGravity = pUseGravity;
		}
	}
	
	public static void ChangeParent(Transform child, Transform newParent) {
		Vector3 localPosition = child.localPosition;
		Quaternion localRotation = child.localRotation;
		Vector3 localScale = child.localScale;
		
		// Assigning parent keeps the world pose, which alters the local values. Restoring the
		// saved ones places the child at the same local offset under the new parent.
		child.parent = newParent;

		child.localPosition = localPosition;
		child.localRotation = localRotation;
		child.localScale = localScale;
	}
}

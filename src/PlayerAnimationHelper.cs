using UnityEngine;

/// <summary>
/// Finds the bones of a generated character and joins the parts of its dead body.
/// </summary>
public static class PlayerAnimationHelper
{
	/// <summary>
	/// The hips bone of either rig, searched by name below pCharacter; null if it has none.
	/// </summary>
	public static Transform GetHipsBone(GameObject pCharacter)
	{
		return findBone(pCharacter, "_Hips");
	}

	public static Transform GetHeadBone(GameObject pCharacter)
	{
		return findBone(pCharacter, "_Head");
	}

	/// <summary>
	/// Connects every CharacterJoint among pTransforms to the nearest rigidbody above it.
	/// </summary>
	public static void ConnectDeadBodyJoints(Transform[] pTransforms)
	{
		foreach (Transform bone in pTransforms)
		{
			CharacterJoint joint = bone.GetComponent<CharacterJoint>();
			if (joint == null)
			{
				continue;
			}
			for (Transform parent = bone.parent; parent != null; parent = parent.parent)
			{
				if (parent.rigidbody != null)
				{
					joint.connectedBody = parent.rigidbody;
					break;
				}
			}
		}
	}

	private static Transform findBone(GameObject pCharacter, string pBoneName)
	{
		foreach (Transform bone in pCharacter.GetComponentsInChildren<Transform>())
		{
			if (bone.name == "Male" + pBoneName || bone.name == "Female" + pBoneName)
			{
				return bone;
			}
		}
		return null;
	}
}

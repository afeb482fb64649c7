/*
 * Snapshots the local position, rotation and scale of a transform and all its descendants; Apply
 * writes the snapshot back onto a hierarchy.
 */
using UnityEngine;

public class PlayerAnimationPoseSaver : PlayerAnimationPoseBase
{
	Vector3 m_pos;
	Quaternion m_rot;
	Vector3 m_scale;
	PlayerAnimationPoseSaver[] m_children;
	public PlayerAnimationPoseSaver(Transform RootBone)
	{
		m_pos = RootBone.localPosition;
		m_rot = RootBone.localRotation;
		m_scale = RootBone.localScale;

		m_children = new PlayerAnimationPoseSaver[RootBone.childCount];
		for(int i = 0; i < RootBone.childCount; ++i)
		{
			m_children[i] = new PlayerAnimationPoseSaver(RootBone.GetChild(i));
		}
	}

	public override void Apply(Transform RootBone)
	{
		RootBone.localPosition = m_pos;
		RootBone.localRotation = m_rot;
		RootBone.localScale = m_scale;

		for(int i = 0; i < m_children.Length; ++i)
		{
			// Children are matched by index, so the target needs at least as many children, in
			// capture order.
			m_children[i].Apply(RootBone.GetChild(i));
		}
	}
}

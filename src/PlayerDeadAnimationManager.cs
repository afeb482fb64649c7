/*
 * Counts hits on the player, skipping any within 0.4 s of the last counted one. From the sixth
 * counted hit, or on a direct OnPlayerHitHard message, it rewires the body's joints once and then
 * removes itself.
 */
using UnityEngine;

public class PlayerDeadAnimationManager : MonoBehaviour
{
	private const int	MAX_HIT_COUNT = 5;
	private const float	MIN_HIT_PAUSE = 0.4F;
	
	private bool		m_isDone;
	private int			m_hitNum;
	private float		m_lastHitTime = -1;
	
	private void OnPlayerHitMessage(float pFactor)
	{
		if(m_lastHitTime + MIN_HIT_PAUSE < Time.time)
		{
			m_lastHitTime = Time.time;
			m_hitNum++;
			
			if(m_hitNum > MAX_HIT_COUNT)
			{
				OnPlayerHitHard();
			}
		}
	}
	
	private void OnPlayerHitHard()
	{
		if(m_isDone)
		{
			return;
		}
		
		// Created before the dead pose is applied, and applied again at the end, after the joints
		// have been rewired under the dead pose.
		PlayerAnimationPoseSaver poseSaver = new PlayerAnimationPoseSaver(this.transform);
		
		PlayerAnimationPoseDead deadPose = new PlayerAnimationPoseDead();
		deadPose.Apply(this.transform);
		
		Transform[] transforms = GetComponentsInChildren<Transform>();
		foreach(Transform child in transforms)
		{
			CharacterJoint joint = child.GetComponentInChildren<CharacterJoint>();
			if(joint != null)
			{
				joint.connectedBody = null;
			}
		}
		
		PlayerAnimationHelper.ConnectDeadBodyJoints(transforms);
		
		poseSaver.Apply(this.transform);
		
		m_isDone = true;
		
		Destroy(this);
	}
}

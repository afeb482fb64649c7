/*
 * Captures two local-transform snapshots, A and B, of a bone and recursively of each descendant,
 * building a child lerper per child bone so the lerper tree mirrors the transform tree. Start
 * stamps the time, and each Update blends every bone from A toward B by the elapsed fraction; both
 * poses must be captured first.
 */
using UnityEngine;

public class PlayerAnimationPoseLerper : PlayerAnimationPoseLerperBase  {

    Vector3 m_posA;
    Quaternion m_rotA;
    Vector3 m_posB;
    Quaternion m_rotB;

    PlayerAnimationPoseLerper[] m_children = null;

    float m_startTime = -1;
    float m_duration = 0.5f;



    public override bool IsFinished()
    {
        return m_startTime == -1;
    }

    public override void SetStartPose(Transform RootBone)
    {
        SetPose(true, RootBone);
    }
    
    public void SetPose(bool isA, Transform RootBone)
    {
        if(isA)
        {
            m_posA = RootBone.localPosition;
            m_rotA = RootBone.localRotation;
        }
        else
        {
            m_posB = RootBone.localPosition;
            m_rotB = RootBone.localRotation;
        }
        // The children array is sized on the first capture; a later capture with a different child
        // count logs an error and updates only this bone, leaving its children's poses as they
        // were.
        if(m_children == null)
        {
            m_children = new PlayerAnimationPoseLerper[RootBone.childCount];
        }
        else if(m_children.Length != RootBone.childCount)
        {
            Debug.LogError("PlayerAnimationPoseLerper: SetPoseA: child count differs from prior pose!");
            return;
        }
        for(int i=0; i< RootBone.childCount; i++)
        {
            if(m_children[i] == null)
            {
                m_children[i] = new PlayerAnimationPoseLerper();
            }
            m_children[i].SetPose(isA, RootBone.GetChild(i));
        }
    }

    public override void Apply(Transform RootBone)
    {
        Debug.LogWarning("PlayerAnimationPoseLerper: use direct animation pose instead of this lerper for performance reasons!");
        Apply(RootBone, 1);
    }
    public void Apply(Transform RootBone, float fade) 
    {
        RootBone.localPosition = Vector3.Lerp(m_posA, m_posB, fade);
        RootBone.localRotation = Quaternion.Lerp(m_rotA, m_rotB, fade);
        // Children are matched to child bones by index, so the hierarchy must keep the order it
        // had when the poses were captured.
        for (int i = 0; i < m_children.Length; i++)
        {
            m_children[i].Apply(RootBone.GetChild(i), fade);
        }
    }

    public override void Start(float duration)
    {
        m_startTime = Time.time;
        m_duration = duration;
    }

    public override bool Update(Transform HipsBone)
    {
        if(m_startTime != -1)
        {
            float time = Time.time - m_startTime; 
            // Example: with duration 0.5 and 0.2 s elapsed, fade is 0.4; once 0.5 s has passed,
            // the bone snaps to pose B, the timer returns to -1 and false is returned even on that
            // final frame.
            if(time>=m_duration)
            {
                m_startTime = -1;
                Apply(HipsBone,1);
            }
            else
            {
                Apply(HipsBone, time / m_duration);
                return true;
            }
        }
        return false;
    }
}

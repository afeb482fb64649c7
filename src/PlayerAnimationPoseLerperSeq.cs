/*
 * Plays several pose lerpers back to back. AddPose builds a cumulative timeline of segment
 * boundaries, and Update finds the segment holding the elapsed time, applies that segment's local
 * fraction, and snaps to the last lerper's B pose at the end; Start ignores its duration argument.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerAnimationPoseLerperSeq : PlayerAnimationPoseLerperBase  {

    PlayerAnimationPoseLerper m_currLerper = null;
    float m_startTime = -1;
    List<PlayerAnimationPoseLerper> m_lerpers = new List<PlayerAnimationPoseLerper>();
    List<float> m_startTimes = new List<float>();

    public override bool IsFinished()
    {
        return m_startTime == -1;
    }

    public override void SetStartPose(Transform RootBone)
    {
        m_lerpers[0].SetStartPose(RootBone);
    }

    public void AddPose(PlayerAnimationPoseLerper lerper, float duration)
    {
        m_lerpers.Add(lerper);
        // The boundary list holds one more entry than there are lerpers: durations 0.5 then 0.3
        // give [0, 0.5, 0.8].
        if (m_startTimes.Count == 0)
        {
            m_startTimes.Add(0);
            m_startTimes.Add(duration);
        }
        else
        {
            m_startTimes.Add(m_startTimes[m_startTimes.Count - 1] + duration);
        }
    }

    public override void Apply(Transform RootBone)
    {
        Debug.LogWarning("PlayerAnimationPoseLerperSeq: use direct animation pose instead of this lerper for performance reasons!");
        m_lerpers[m_lerpers.Count - 1].Apply( RootBone, 1);
    }

    public override void Start(float duration)
    {
        m_startTime = Time.time;
    }

    public override bool Update(Transform HipsBone)
    {
        if (m_startTime != -1)
        {
            float time = Time.time - m_startTime;
            int animIndex = getAnimIndex(time);
            if (animIndex >= m_lerpers.Count)
            {
                m_startTime = -1;
                m_currLerper = null;
                m_lerpers[m_lerpers.Count - 1].Apply(HipsBone, 1);
            }
            else
            {
                float start = m_startTimes[animIndex];
                float duration = m_startTimes[animIndex + 1] - start;
                // Starting the segment lerper only sets its own timer; the blend fraction still
                // comes from this sequence's clock.
                if(m_currLerper != m_lerpers[animIndex])
                {
                    m_currLerper = m_lerpers[animIndex];
                    m_currLerper.Start(duration);
                }
                m_currLerper.Apply(HipsBone, (time-start)/duration);
                return true;
            }
        }
        return false;
    }

    private int getAnimIndex(float time)
    {
        int boundary = 0;
        // Counts boundaries strictly below the time, minus one: with [0, 0.5, 0.8], time 0.6 gives
        // 1, time 0.5 gives 0 at fraction 1, and time 0.9 gives 2, which equals the lerper count
        // and ends the sequence.
        while(boundary< m_startTimes.Count && time > m_startTimes[boundary])
        {
            ++boundary;
        }
        if (boundary == 0)
        {
            return 0;
        }
        return boundary - 1;
    }
}

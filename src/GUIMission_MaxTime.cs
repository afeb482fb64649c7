/*
 * A finish mission that also fails when the recorded time is over the limit.
 */
using UnityEngine;

public class GUIMission_MaxTime : GUIMission_ReachTheFinish
{
    private float m_maxTime;

    public GUIMission_MaxTime(string levelName, GUIMission_ReachTheFinish.Callback successCallback, string name, string description, string rewardDescription, float maxTime)
        : base(levelName, successCallback, name, description, rewardDescription)
    {
        m_maxTime = maxTime;
    }

    protected override bool GetIsLevelFinished()
    {
        // Compares with <=, so a time of exactly 60.0 still passes a 60-second limit.
        return m_isLevelFinished && m_time <= m_maxTime;
    }
}

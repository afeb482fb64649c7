/*
 * A finish mission that also fails when the score is below the minimum.
 */
using UnityEngine;

public class GUIMission_MinScore : GUIMission_ReachTheFinish
{
    private int m_minScore;

    public GUIMission_MinScore(string levelName, GUIMission_ReachTheFinish.Callback successCallback, string name, string description, string rewardDescription, int minScore)
        : base(levelName, successCallback, name, description, rewardDescription)
    {
        m_minScore = minScore;
    }

    protected override bool GetIsLevelFinished()
    {
        // Equivalent to m_score >= m_minScore, so a score of exactly 3000 passes a 3000 minimum.
        return m_isLevelFinished && !(m_score < m_minScore);
    }
}

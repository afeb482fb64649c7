/*
 * Judges a mission at level end. If GetIsLevelFinished holds, which subclasses tighten with time
 * or score rules, it runs the success callback, grants the XP reward and matching money once per
 * object, and marks the mission complete. A failed run changes nothing, so IsComplete stays false
 * until a later EndLevel succeeds.
 */
using UnityEngine;

public class GUIMission_ReachTheFinish : GUIMissionStartFunctBase
{
    protected bool m_isComplete;

    private string m_name;
    private string m_description;
	private string m_rewardDescription;

    public delegate void Callback();

    private string m_levelName;

    public Callback m_successCallback;
	
	private bool m_isRewarded;

    public GUIMission_ReachTheFinish(string levelName, Callback successCallback, string name, string description, string rewardDescription)
    {
        m_levelName = levelName;
        m_successCallback += successCallback;
        m_name = name;
        m_description = description;
		m_rewardDescription = rewardDescription;
    }

    public override string Name { get { return m_name; } }
    public override string Description { get { return m_description; } }
	public override string RewardDescription { get { return m_rewardDescription; } }
    public override string LevelName { get { return m_levelName; } }

	
    protected virtual bool GetIsLevelFinished()
    {
        return m_isLevelFinished;
    }
	
    /// <summary>
    /// The callback runs on every successful EndLevel, but the reward is guarded by m_isRewarded,
    /// so XP and money are paid only once for this object. A newly built mission object would pay
    /// again.
    /// </summary>
    public override void EndLevel()
    {
        if (GetIsLevelFinished())
        {
            m_successCallback();
			
			if(!m_isRewarded)
			{
				PlayerSkills.RewardXP(m_xpReward);
				PlayerInventory.AddMoney(UtilityRPG.XPtoMoney(m_xpReward));
				m_isRewarded = true;
			}
			
            m_isComplete = true;
        }        
    }

    public override bool IsComplete()
    {
        return m_isComplete;
    }
}

/*
 * Darts level controller. Once the dartboard reports a player result, the level ends about a
 * second later. OnLevelEnd converts the score to XP, money and respect a single time, and Update
 * then shows the summary popup once.
 */
using UnityEngine;

public class GUIDartsLevel : GUILevelBase
{
    [SerializeField]
	private Dartboard LevelDartboard;

	private bool m_isLevelEndDialogsShown = false;
	private float m_hitTime = -1f;
    private int m_levelXP = -1;

	protected override bool isTrickLevel
	{
		get { return false; }
	}

    protected override void OnLevelEnd()
    {
		if (LevelDartboard.PlayerResult != null)
        {
            if (s_levelMission != null)
            {
                s_levelMission.Score = LevelDartboard.PlayerResult.Score;
            }
            if (m_levelXP == -1)
            {
				// XP is the score times 3.333, truncated, e.g. a score of 10 gives 33 XP.
				m_levelXP = (int)(LevelDartboard.PlayerResult.Score * 3.3333333f);
                PlayerSkills.RewardXP(m_levelXP);
                // Reward with cash and respect
                PlayerInventory.AddMoney(UtilityRPG.XPtoMoney(m_levelXP));
                PlayerGlobalRank.Add(UtilityRPG.XPtoRespect(m_levelXP));
            }
        }
    }
	
	protected override void Update()
	{
		base.Update();
		
		if (s_isLevelFinished)
		{
			// Handle level end dialogues
			if (!m_isLevelEndDialogsShown && LevelDartboard.PlayerResult != null)
			{
				m_isLevelEndDialogsShown = true;
				int score = LevelDartboard.PlayerResult.Score;
				ShowLevelEndPopup(m_levelXP, "Score: " + score + LevelDartboard.PlayerResult.ToString(), score);
			}
		}
		else if (LevelDartboard.PlayerResult != null)
		{
			// -1 means the hit time has not been stamped yet; the first frame with a result stamps
			// it.
			if (m_hitTime == -1f)
			{
				m_hitTime = Time.realtimeSinceStartup;
			}
			if ((Time.realtimeSinceStartup - m_hitTime) > 1f)
			{
				EndLevel();
			}
		}
	}
}

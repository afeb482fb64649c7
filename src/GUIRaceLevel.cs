/*
 * Runs a timed race level. The on-screen timer counts up from level load. When the level ends, the
 * finish time is frozen, XP, money and rank are granted once, and one end popup shows the time.
 */
using UnityEngine;

public class GUIRaceLevel : GUILevelBase
{
	public float LevelTime = 60;

	private GUIMyTimer m_timer;

	private bool m_isLevelEndDialogsShown = false;

	private float m_finishTime = -1;

	private int m_levelXP = -1;



	public GUIRaceLevel()
	{
	}

	protected override bool isTrickLevel { get { return false; } }

	protected override void OnLevelEnd()
	{
		m_forcePause = true;
		m_finishTime = Time.timeSinceLevelLoad;
		if (s_levelMission != null) s_levelMission.Time = m_finishTime;

		// -1 marks the XP as not yet granted, so a repeated level end rewards only once. For
		// example, LevelTime 60 and a finish at 42 s give 100 + 18*5 = 190 XP, while any finish
		// after 60 s gives 100.
		if (m_levelXP == -1)
		{
			float time = Mathf.Max(0, LevelTime - m_finishTime);
			m_levelXP = 100 + (int)(time * 5);
			PlayerSkills.RewardXP(m_levelXP);

			PlayerInventory.AddMoney(UtilityRPG.XPtoMoney(m_levelXP));
			PlayerGlobalRank.Add(UtilityRPG.XPtoRespect(m_levelXP));
		}
	}

	// Use this for initialization
	protected override void Start()
	{
		base.Start();

		m_timer = new GUIMyTimer(GUIConst.Rects.TIMER, 0);
		m_levelWindow.AddElement(m_timer);
	}

	protected override void Update()
	{
		base.Update();

		float time = Time.timeSinceLevelLoad;
		if (s_isLevelFinished)
		{
			m_timer.TimerState = GUIMyTimer.State.FINISHED;
			time = m_finishTime;
		}
		m_timer.SetTime(time);

		if (!m_isLevelEndDialogsShown && s_isLevelFinished)
		{
			m_isLevelEndDialogsShown = true;
			// The score passed is the finish time in whole milliseconds, so 42.5 s becomes 42500.
			ShowLevelEndPopup(m_levelXP, "Time: " + UtilityGUI.GetTimeString(m_finishTime), (int)(m_finishTime * 1000));
		}
	}
}

/*
 * Runs a timed trick level. Tricks report a running total through the static ReportScore. Each
 * frame the instance copies that total, drives a countdown timer and a live score display, and at
 * the end adds a bonus for unused time. Running out of time fails the level. A finish freezes the
 * score, grants XP, money and rank once, and shows one summary popup that includes the best single
 * trick. The statics are shared by all instances and are cleared in OnLevelWasLoaded.
 */
using UnityEngine;

public class GUITrickLevel : GUILevelBase
{
	private const float MAX_TIME_MULTIPLIER = 5;
	public float LevelTime = 60;

	static float s_lastScoreReportTime = -100;
	static int s_lastScore = 0;
	static string s_score = "0";
	static string s_latestTrick;
	static int s_latestTrickScore;
	static int s_bestTrickScore = 0;
	static string s_bestTrick = string.Empty;

	private bool m_lastScoreReportFramePassed = false;

	private bool m_isTimeOut = false;
	private GUIMyTimer m_timer;

	private GUIMyTrickScore m_scoreGUI;

	private bool m_isLevelEndDialogsShown = false;

	private float m_finishTime = -1;

	private string m_score = "0";
	private int m_levelXP = -1;

	private GameObject m_player;



	/// <summary>
	/// A trick's own score is the rise in the total since the last report; totals 1200 then "1500"
	/// give 300. The best trick changes only on a strictly higher value. pScore must parse as an
	/// int.
	/// </summary>
	public static void ReportScore(string pScore, string pLatestTrick)
	{
		int score = int.Parse(pScore);
		s_latestTrickScore = score - s_lastScore;
		if (s_latestTrickScore > s_bestTrickScore)
		{
			s_bestTrickScore = s_latestTrickScore;
			s_bestTrick = pLatestTrick;
		}
		s_lastScore = score;
		s_score = pScore;
		s_latestTrick = pLatestTrick;

		s_lastScoreReportTime = Time.realtimeSinceStartup;
	}

	public GUITrickLevel()
	{
	}

	protected override bool isTrickLevel { get { return true; } }

	protected override void OnLevelEnd()
	{
		m_forcePause = true;
		m_finishTime = Time.timeSinceLevelLoad;

		if (s_levelMission != null)
		{
			updateScore();
			s_levelMission.Time = m_finishTime;
			s_levelMission.Score = getScoreWithTimeBonus();
		}

		if (m_levelXP == -1)
		{
			// If the level counts as finished, LevelTime 60, a finish at 30 s and a pure score of
			// 1000 give (1 - 0.5)*5*1000 + 1000 = 3500. That yields 50 + (int)(35 + 0.5) = 85 XP,
			// and the -1 check keeps this to one grant.
			m_levelXP = 50 + (int)(.01f * getScoreWithTimeBonus() + 0.5f);
			PlayerSkills.RewardXP(m_levelXP);
			PlayerInventory.AddMoney(UtilityRPG.XPtoMoney(m_levelXP));
			PlayerGlobalRank.Add(UtilityRPG.XPtoRespect(m_levelXP));
		}
	}

	// Use this for initialization
	protected override void Start()
	{
		base.Start();

		m_timer = new GUIMyTimer(GUIConst.Rects.TIMER, LevelTime);
		m_levelWindow.AddElement(m_timer);

		Light playerLight = gameObject.GetComponentInChildren<Light>();
		AudioSource lightAS = playerLight.audio;
		m_scoreGUI = new GUIMyTrickScore(lightAS, audio);
		m_levelWindow.AddElement(m_scoreGUI);
	}

	protected override void Update()
	{
		base.Update();

		updateScore();

		// The flag is set only after updateScore has run this frame. So the total is copied once
		// more on the first frame that sees the time out or finish, and then stays frozen.
		if (m_isTimeOut || s_isLevelFinished)
		{
			m_lastScoreReportFramePassed = true;
		}

		if (!m_isLevelEndDialogsShown && s_isLevelFinished)
		{
			m_isLevelEndDialogsShown = true;

			// mult first holds the total minus the bonus, which is the pure score, and then the
			// total over that, for example 3500 / 1000 = 3.50. A zero pure score shows "-" instead
			// of dividing by zero.
			float mult = getScoreWithTimeBonus() - getTimeBonus();
			if (mult != 0) mult = getScoreWithTimeBonus() / mult;
			string summary = "Score: " + getScoreWithTimeBonus()
				+ "\n(rest time: "+UtilityGUI.GetTimeString(LevelTime-m_finishTime)
				+" -> multiplier: "+(mult==0?"-":mult.ToString("n2"))
				+" -> bonus: "+getTimeBonus()+")";
			if (s_bestTrick != string.Empty)
			{
				summary += "\n\nBest trick: " + s_bestTrick;
				summary += "\nBy score: "+s_bestTrickScore;
			}
			ShowLevelEndPopup(m_levelXP, summary, getScoreWithTimeBonus());
		}

		float time = Time.timeSinceLevelLoad;
		if (s_isLevelFinished)
		{
			m_timer.TimerState = GUIMyTimer.State.FINISHED;
			time = m_finishTime;
		}
		else if (time > LevelTime)
		{
			m_timer.TimerState = GUIMyTimer.State.TIME_OUT;
			// Clamping just past LevelTime makes the countdown below show a small negative
			// remainder instead of one that keeps growing.
			time = LevelTime + 0.015f;
			m_isTimeOut = true;
			SetLevelFailed("Time Out!");
			m_forcePause = true;
		}
		else if (time > 0.75 * LevelTime)
		{
			m_timer.TimerState = GUIMyTimer.State.RED;
		}
		else if (time > 0.5 * LevelTime)
		{
			m_timer.TimerState = GUIMyTimer.State.YELLOW;
		}

		if (LevelTime >= time)
		{
			m_timer.SetTime(LevelTime - time);
		}
		else
		{
			m_timer.SetTime(time - LevelTime);
			m_timer.text = "-" + m_timer.text;
		}

		// the score
		if (m_scoreGUI != null)
		{
			if (!m_isTimeOut && !s_isLevelFinished)
			{
				m_scoreGUI.Score = getScoreWithTimeBonus();
				m_scoreGUI.m_lastScoreReportTime = s_lastScoreReportTime;
				m_scoreGUI.m_latestTrick = s_latestTrick;
			}
			else
			{
				// Once the level ends by time out or finish, the live score display is removed
				// from the window and set to null, so this block does not run again.
				m_levelWindow.RemoveElement(m_scoreGUI);
				m_scoreGUI = null;
			}
		}
	}

	public override void OnLevelWasLoaded(int level)
	{
		base.OnLevelWasLoaded(level);
		// reset statics here:
		s_lastScoreReportTime = 0;
		s_lastScore = 0;
		s_score = "0";
		s_latestTrick = null;
		s_bestTrickScore = 0;
		s_bestTrick = string.Empty;
	}



	private void updateScore()
	{
		if ((!m_isTimeOut && !s_isLevelFinished) || (!m_lastScoreReportFramePassed))
		{
			m_score = s_score;
		}
	}

	private int getTimeBonus()
	{
		int pureScore = int.Parse(m_score);
		return (int)((1 - m_finishTime / LevelTime) * MAX_TIME_MULTIPLIER * pureScore);
	}

	private int getScoreWithTimeBonus()
	{
		int pureScore = int.Parse(m_score);
		if (s_isLevelFinished)
		{
			return (int)((1 - m_finishTime / LevelTime) * MAX_TIME_MULTIPLIER * pureScore + pureScore);
		}
		return pureScore;
	}
}

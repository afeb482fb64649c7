/*
 * Bowling level controller. Once the ThrowLine surface reports the player killed, it shows a
 * countdown timer. After 5.5 seconds it ends the level when every pin sleeps, all ten are down, or
 * TIME_OUT passes, and a Skip button can end it sooner. Ending fires OnLevelEnd through the base
 * event, which scores the fallen pins, and the next Update shows the summary popup once.
 */
using UnityEngine;

public class GUIBowlingLevel : GUILevelBase
{
	/// <summary>
	/// Seconds after the kill before the level is forced to end; the timer counts down from this
	/// value.
	/// </summary>
	private const float TIME_OUT = 7f;

	private bool m_isLevelEndDialogsShown = false;
	private DeadlySurface m_throwLine;
	private BowlingPin[] m_pins;
	private float m_playerKillTime = -1f;
	private GUIMyTimer m_timer;
	/// <summary>
	/// -1 marks XP not yet awarded, so OnLevelEnd grants rewards only once even if it runs again.
	/// </summary>
	private int m_levelXP = -1;

	protected override bool isTrickLevel
	{
		get { return false; }
	}

	protected override void OnLevelEnd()
	{
		if (s_levelMission != null)
		{
			s_levelMission.Score = getPinDownCount();
		}
		if (m_levelXP == -1)
		{
			// Each fallen pin is worth 20 XP, e.g. 7 pins down give 140 XP.
			m_levelXP = getPinDownCount() * 20;
			PlayerSkills.RewardXP(m_levelXP);
			// Reward with cash and respect
			PlayerInventory.AddMoney(UtilityRPG.XPtoMoney(m_levelXP));
			PlayerGlobalRank.Add(UtilityRPG.XPtoRespect(m_levelXP));
		}
	}

	protected override void Start()
	{
		base.Start();
		m_pins = (BowlingPin[])FindObjectsOfType(typeof(BowlingPin));
		m_throwLine = GameObject.Find("ThrowLine").GetComponent<DeadlySurface>();
	}
	
	protected override void Update()
	{
		base.Update();
		
		if (s_isLevelFinished)
		{
			// Handle level end dialogues
			if (!m_isLevelEndDialogsShown)
			{
				m_isLevelEndDialogsShown = true;
				int score = getPinDownCount();
				string message = score == 10 ? " - YOU ARE AWESOME!" : score >= 8 ? " - Nice job!" : score >= 5 ? " - Well done" : string.Empty;
				ShowLevelEndPopup(m_levelXP, "Score: " + score + message, score);

				// Removing the timer also hides the Skip button, because OnGUI draws the button
				// only while m_timer is set.
				m_levelWindow.RemoveElement(m_timer);
				m_timer = null;
			}
		}
		else if (m_throwLine.IsPlayerKilled)
		{
			// Time for restart
			if (m_playerKillTime == -1f)
			{
				m_playerKillTime = Time.realtimeSinceStartup;
				
				m_timer = new GUIMyTimer(GUIConst.Rects.TIMER, 
				                     0
				                     );
				m_levelWindow.AddElement(m_timer);
			}
			
			// The 5.5 second grace lets the pins move first; pins still standing at rest would
			// otherwise pass the sleep check before the ball reaches them.
			if ((Time.realtimeSinceStartup - m_playerKillTime) > 5.5f)
			{
				bool isSleeping = true;
				foreach(BowlingPin pin in m_pins)
				{
					if (!pin.rigidbody.IsSleeping())
					{
						isSleeping = false;
						break;
					}
				}
				if (isSleeping || getPinDownCount() == 10 || Time.realtimeSinceStartup - m_playerKillTime > TIME_OUT)
				{
					EndLevel();
				}
			}
			
			// Shows the time left, e.g. 2 seconds after the kill it reads 5; it stops updating
			// once TIME_OUT has passed.
			if (m_timer != null && (Time.realtimeSinceStartup - m_playerKillTime) < TIME_OUT) m_timer.SetTime(TIME_OUT - (Time.realtimeSinceStartup - m_playerKillTime));
		}
	}
	
	protected override void OnGUI()
	{
		base.OnGUI();
		
		if (!m_levelWindow.IsPopupDrawn && m_timer != null)
		{
			Rect skipRect = new Rect(GUIConst.Rects.TIMER);
			skipRect.width *= 0.75f;
			// Centres the narrowed button horizontally under the timer, 50 pixels lower.
			skipRect.center = new Vector2(GUIConst.Rects.TIMER.center.x, GUIConst.Rects.TIMER.center.y + 40f + 10);
			
			if (UtilityGUI.GUISoundButton(skipRect, "Skip", audio))
			{
				EndLevel();
			}
		}
	}

	private int getPinDownCount()
	{
		int result = 0;
		foreach(BowlingPin pin in m_pins)
		{
			if (pin.IsDown) result++;
		}
		return result;
	}
}

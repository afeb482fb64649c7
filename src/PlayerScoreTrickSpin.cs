using UnityEngine;

/// <summary>
/// A spin of the board: every half turn from the start of the trick to its end scores, and the name
/// tells the turn, e.g. "360 Air Spin" for two half turns.
/// </summary>
public abstract class PlayerScoreTrickSpin : PlayerScoreTrickBase
{
	private float m_scorePerHalfTurn;
	private string m_spinName;
	private float m_startAngle;

	protected PlayerScoreTrickSpin(PlayerController pPlayer, float pScorePerHalfTurn, string pSpinName)
		: base(pPlayer)
	{
		m_scorePerHalfTurn = pScorePerHalfTurn;
		m_spinName = pSpinName;
	}

	protected override void onStart()
	{
		m_startAngle = m_player.SpinAngle;
	}

	protected override float getScore()
	{
		return getHalfTurns() * m_scorePerHalfTurn;
	}

	protected override string getName()
	{
		return getHalfTurns() * 180 + " " + m_spinName;
	}

	private int getHalfTurns()
	{
		return (int)(Mathf.Abs(m_player.SpinAngle - m_startAngle) / 180f);
	}
}

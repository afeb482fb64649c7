using UnityEngine;

/// <summary>
/// Spinning in the air: every half turn from take-off to landing scores, e.g. "360 Air Spin" for
/// two.
/// </summary>
public class PlayerScoreTrickAirSpin : PlayerScoreTrickBase
{
	private const float SCORE_PER_HALF_TURN = 1000;

	private float m_startAngle;

	public PlayerScoreTrickAirSpin(PlayerController pPlayer)
		: base(pPlayer)
	{
	}

	public override string Connective
	{
		get { return " into a "; }
	}

	protected override bool isRunning
	{
		get { return m_player.State == PlayerState.TakeOff || m_player.State == PlayerState.Air; }
	}

	protected override void onStart()
	{
		m_startAngle = m_player.SpinAngle;
	}

	protected override float getScore()
	{
		return getHalfTurns() * SCORE_PER_HALF_TURN;
	}

	protected override string getName()
	{
		return getHalfTurns() * 180 + " Air Spin";
	}

	private int getHalfTurns()
	{
		return (int)(Mathf.Abs(m_player.SpinAngle - m_startAngle) / 180f);
	}
}

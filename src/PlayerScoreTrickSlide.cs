using UnityEngine;

/// <summary>
/// Spinning the board on the ground: every half turn of a slide scores, e.g. "360 Slide" for two.
/// </summary>
public class PlayerScoreTrickSlide : PlayerScoreTrickBase
{
	private const float SCORE_PER_HALF_TURN = 600;

	private float m_startAngle;

	public PlayerScoreTrickSlide(PlayerController pPlayer)
		: base(pPlayer)
	{
	}

	public override string Connective
	{
		get { return " and a "; }
	}

	protected override bool isRunning
	{
		get { return m_player.IsSliding; }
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
		return getHalfTurns() * 180 + " Slide";
	}

	private int getHalfTurns()
	{
		return (int)(Mathf.Abs(m_player.SpinAngle - m_startAngle) / 180f);
	}
}

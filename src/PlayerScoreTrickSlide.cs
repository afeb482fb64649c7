using UnityEngine;

/// <summary>
/// Spinning the board on the ground: every half turn of a slide scores, e.g. "360 Slide" for two.
/// </summary>
public class PlayerScoreTrickSlide : PlayerScoreTrickSpin
{
	private const float SCORE_PER_HALF_TURN = 600;

	public PlayerScoreTrickSlide(PlayerController pPlayer)
		: base(pPlayer, SCORE_PER_HALF_TURN, "Slide")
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
}

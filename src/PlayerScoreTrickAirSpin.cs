using UnityEngine;

/// <summary>
/// Spinning in the air: every half turn from take-off to landing scores, e.g. "360 Air Spin" for
/// two.
/// </summary>
public class PlayerScoreTrickAirSpin : PlayerScoreTrickSpin
{
	private const float SCORE_PER_HALF_TURN = 1000;

	public PlayerScoreTrickAirSpin(PlayerController pPlayer)
		: base(pPlayer, SCORE_PER_HALF_TURN, "Air Spin")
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
}

using UnityEngine;

/// <summary>
/// A grab in the air: each scores a base and more the longer it is held, under the grab's name.
/// </summary>
public class PlayerScoreTrickGrab : PlayerScoreTrickBase
{
	private const float SCORE = 800;
	private const float SCORE_PER_SECOND = 1000;

	private float m_startTime;
	private string m_grabName;

	public PlayerScoreTrickGrab(PlayerController pPlayer)
		: base(pPlayer)
	{
	}

	public override string Connective
	{
		get { return " with a "; }
	}

	protected override bool isRunning
	{
		get { return m_player.GrabState == PlayerGrabState.RANDOM_GRAB; }
	}

	protected override void onStart()
	{
		m_startTime = Time.time;
		m_grabName = m_player.GrabName;
	}

	protected override float getScore()
	{
		return SCORE + (int)(SCORE_PER_SECOND * (Time.time - m_startTime));
	}

	protected override string getName()
	{
		return m_grabName;
	}
}

using UnityEngine;

/// <summary>
/// A trick of the rider, updated each frame by the PlayerController: it runs while the rider does
/// it, is held until the rider is back on the ground and is scored there unless the landing was
/// unsafe. Score adds up the tricks landed in the level, Name is the latest of them.
/// </summary>
public abstract class PlayerScoreTrickBase : IPlayerScoreTrick
{
	protected PlayerController m_player;

	private bool m_isRunning = false;
	private float m_pendingScore = 0;
	private string m_pendingName;
	private float m_score = 0;
	private string m_name = string.Empty;

	protected PlayerScoreTrickBase(PlayerController pPlayer)
	{
		m_player = pPlayer;
	}

	public float Score
	{
		get { return m_score; }
	}

	public string Name
	{
		get { return m_name; }
	}

	public abstract string Connective { get; }

	/// <summary>
	/// Whether the rider does this trick now.
	/// </summary>
	protected abstract bool isRunning { get; }

	protected abstract void onStart();

	/// <summary>
	/// What the trick just finished is worth, 0 for nothing.
	/// </summary>
	protected abstract float getScore();

	protected abstract string getName();

	public void OnUpdate()
	{
		if (isRunning)
		{
			if (!m_isRunning)
			{
				m_isRunning = true;
				onStart();
			}
		}
		else if (m_isRunning)
		{
			finish();
		}

		if (m_pendingScore > 0 && m_player.State == PlayerState.Ground)
		{
			if (m_player.BalanceState != PlayerBalanceState.OnEdge)
			{
				score();
			}
			m_pendingScore = 0;
		}
	}

	/// <summary>
	/// At the level end a trick still running or not yet landed is scored as it stands.
	/// </summary>
	public void EndLevel()
	{
		if (m_isRunning)
		{
			finish();
		}
		if (m_pendingScore > 0)
		{
			score();
			m_pendingScore = 0;
		}
	}

	private void finish()
	{
		m_isRunning = false;
		float trickScore = getScore();
		if (trickScore > 0)
		{
			m_pendingScore += trickScore;
			m_pendingName = getName();
		}
	}

	private void score()
	{
		m_score += m_pendingScore;
		m_name = m_pendingName;
	}
}

/*
 * Holds the state every story mission shares: its menu texts, the level it loads, the controls
 * hint and story clip to show, and the finish flag, score, time and XP reward that subclasses read
 * when they judge success. Subclasses supply the texts and the BeforeLoadLevel, StartLevel,
 * EndLevel and IsComplete steps.
 */
using UnityEngine;

public abstract class GUIMissionBase
{
    protected GUIMyControlsAnim m_controlsToShow;
    protected string m_storyToPlay = string.Empty;
    protected bool m_isRestarted;

    protected bool m_isLevelFinished;
    protected int m_score;
    protected float m_time;
	
	protected int m_xpReward;

    protected GUIMissionBase() { }

    public abstract string Name { get; }
    public abstract string Description { get; }
    public abstract string RewardDescription { get; }
    public abstract string LevelName { get; }
    public GUIMyControlsAnim ControlsToShow { get { return m_controlsToShow; } set { m_controlsToShow = value; } }
    public string StoryToPlay { get { return m_storyToPlay; } set { m_storyToPlay = value; } }

    public abstract void BeforeLoadLevel();
    public abstract void StartLevel();
    public abstract void EndLevel();

    public abstract bool IsComplete();

    public bool IsRestarted { get { return m_isRestarted; } }

    public bool IsLevelFinished { get { return m_isLevelFinished; } set { m_isLevelFinished = value; } }
    public int Score { get { return m_score; } set { m_score = value; } }
    public float Time { get { return m_time; } set { m_time = value; } }
	
	public int XPReward { get { return m_xpReward; } set { m_xpReward = value; } }


    /// <summary>
    /// Clears the finish flag so a retried run has to reach the finish again, and marks the mission
    /// as restarted. Score and time are kept, so they must be set again before EndLevel judges the
    /// new run.
    /// </summary>
    public virtual void RestartLevel()
    {
        m_isLevelFinished = false;
        m_isRestarted = true;
    }
}

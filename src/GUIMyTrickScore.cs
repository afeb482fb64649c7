/*
 * Shows the trick name and a score that counts up toward the real value. Counting plays tick
 * sounds, plus a looping sound when the gap is large. The score label pops in scale when a score
 * is reported, and a praise word appears, ranked by the size of the latest score jump. Setting
 * Score records the jump and may choose a comment. DrawActive calls updateScore, which advances
 * the shown score once per frame, draws labels under temporary GUI matrices, and restores the
 * matrix at the end. The public m_lastScoreReportTime starts the pop, which lasts BLINK_TIME.
 */
using UnityEngine;

public class GUIMyTrickScore : GUIMyElement
{
	private const float BLINK_TIME = 0.4f; 
	private const float SCORE_COUNTER_SPEED = 2500f; 
	private const float COMMENT_TIME = 2.0f; 
	
	private int m_commentIndex = -1;
	private string[] m_comments = new string[]
		{"Good",
		 "Great",
		 "Impressive",
		 "Awesome",
		 "Outstanding",
		 "Incredible",
		 "Masterful",
		 "Better than Chuck Norris"
		};
	
	public string m_latestTrick;
	public float m_lastScoreReportTime;
	
	private int m_oldScore;
	private int	m_score;
	
	private float m_lastCommentTime = 0.0f;
	
	
	private AudioSource m_soundSourceScoreHard;
	private AudioSource m_soundSource;
	private float		m_lastScoreCountSoundTime = 0;
	
	public GUIMyTrickScore(AudioSource pSoundSourceScoreHard, AudioSource pSoundSource) : base(GUIConst.Rects.SCORE, string.Empty, true)
	{
		m_soundSourceScoreHard = pSoundSourceScoreHard;
		m_soundSource = pSoundSource;
		m_scoreScaleCurve = new AnimationCurve();
		// The pop curve jumps to 3.5× at 0.08 s, undershoots to 0.85 and settles at 1 by 0.4 s,
		// which equals BLINK_TIME.
		m_scoreScaleCurve.AddKey(0.0f, 1.0f); 
		m_scoreScaleCurve.AddKey(0.08f, 3.5f); 
		m_scoreScaleCurve.AddKey(0.32f, 0.85f); 
		m_scoreScaleCurve.AddKey(0.40f, 1.0f); 
		
		// The comment grows from 0 to 2× in 0.25 s and eases to 1 by 2 s, which equals
		// COMMENT_TIME.
		m_commentScaleCurve = new AnimationCurve();
		m_commentScaleCurve.AddKey(0.0f, 0.0f); 
		m_commentScaleCurve.AddKey(0.25f, 2.0f);
		m_commentScaleCurve.AddKey(0.60f, 1.1f);
		m_commentScaleCurve.AddKey(2.00f, 1.0f); 
	}

	public int Score
	{
		get
		{
			return m_score;
		}
		set
		{
			m_oldScore = m_score;
			m_score = value;
			if (m_oldScore != m_score)
			{
				int commentIndex = getScoreCommentIndex();
				// A new comment replaces the one shown only if it ranks higher; the index returns
				// to -1 once the comment expires. For example, a 1500 jump (rank 0) right after a
				// 4000 jump (rank 2) shows nothing new.
				if(commentIndex != -1 && m_commentIndex < commentIndex)
				{
	           		// score actually changed - comment on this
					m_commentIndex = commentIndex;
					m_lastCommentTime = Time.realtimeSinceStartup;
				}
			}
		}
	} 
	
	public override void DrawActive (GUIBase parent)
	{
		updateScore();
        
		GUI.Label(GUIConst.Rects.TRICK_NAME, (m_latestTrick != null)? m_latestTrick : "DROP IN!", "TrickScore32Green");
		
		Matrix4x4 oldMatrix = GUI.matrix;
		
		if (m_lastScoreReportTime + BLINK_TIME > Time.realtimeSinceStartup)
		{
	        float scale = m_scoreScaleCurve.Evaluate(Time.realtimeSinceStartup - m_lastScoreReportTime);
			// The matrix translates to the bottom center of the score rect, scales, then
			// translates back, so the label scales about that point.
			Matrix4x4 scaleCenterMatrix = Matrix4x4.TRS(new Vector3(GUIConst.Rects.SCORE.center.x, GUIConst.Rects.SCORE.yMax, 0.0f), Quaternion.identity, Vector3.one);
			Matrix4x4 reScaleMatrix = scaleCenterMatrix * Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one * scale) * scaleCenterMatrix.inverse;
			
			GUI.matrix *= reScaleMatrix;
		}
		
		// The label is yellow while the shown score is still counting and green once it matches.
		GUI.Label(GUIConst.Rects.SCORE, "SCORE: " + m_showScore, (m_showScore != m_score) ? "TrickScore32Yellow" : "TrickScore32Green");
		
		if (m_commentIndex != -1)
		{
			if (Time.realtimeSinceStartup - m_lastCommentTime < COMMENT_TIME)
			{
		        // Pulls the start time back once a frame (on repaint), so lower praise ages faster:
		        // index 0 loses 0.7 s per second of play, index 7 none.
		        if (Event.current.type == EventType.Repaint)
		            m_lastCommentTime -= Time.deltaTime * (7 - m_commentIndex) * 0.1f;
		        // The scale is the curve value times (index + 10) / 17, so the top comment uses
		        // the full curve and index 0 about 59% of it.
		        float commentScale = m_commentScaleCurve.Evaluate(Time.realtimeSinceStartup - m_lastCommentTime) * (m_commentIndex + 10) / (7.0f + 10); 
				Matrix4x4 comScaleCenterMatrix = Matrix4x4.TRS(new Vector3(GUIConst.MF_POPUP_SMALL_RECT.center.x, GUIConst.MF_POPUP_SMALL_RECT.center.y, 0.0f), Quaternion.identity, Vector3.one);
				Matrix4x4 comReScaleMatrix = comScaleCenterMatrix * Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one * commentScale) * comScaleCenterMatrix.inverse;
				
				// Built from oldMatrix rather than the current matrix, so the score pop does not
				// also scale the comment.
				GUI.matrix = oldMatrix * comReScaleMatrix;
				GUI.Label(GUIConst.MF_POPUP_SMALL_RECT, m_comments[m_commentIndex], "TrickScore32Green");
			}
			else
			{
				m_commentIndex = -1;
			}
		}
		
		GUI.matrix = oldMatrix;
	}
	
	private int m_showScore;
	private float m_lastRealTime;
	private float m_realDeltaTime;
	private int m_updateOnceFrameCount;
	
	private AnimationCurve m_scoreScaleCurve;
	private AnimationCurve m_commentScaleCurve;
	
	private void updateScore()
	{
		// DrawActive can run for several GUI events per frame; the frame-count guard advances the
		// counter only once per frame.
		if (m_updateOnceFrameCount == Time.frameCount)
		{
			return;
		}
		
		m_updateOnceFrameCount = Time.frameCount;
		
		// compute real delta time
		m_realDeltaTime = Time.realtimeSinceStartup - m_lastRealTime;
		// The delta is capped at Time.maximumDeltaTime so a long gap does not make the count jump.
		m_realDeltaTime = Mathf.Min(m_realDeltaTime, Time.maximumDeltaTime);
		m_lastRealTime = Time.realtimeSinceStartup;
		
		// The counter gains 2500 points per second; for example, 30 ms adds 75. Once a step would
		// reach or pass the target, the shown score is set to it.
		if (m_showScore + (int)(SCORE_COUNTER_SPEED * m_realDeltaTime) >= m_score)
		{
			
			m_showScore = m_score;
			
			if(m_soundSourceScoreHard.isPlaying)
			{
				if(m_soundSourceScoreHard.volume==0.0f)
				{
					m_soundSourceScoreHard.Stop();
				}
				else
				{
					// While the loop keeps playing after counting ends, its volume is 0.4 minus
					// 0.15 per second since the last tick sound. It is stopped on a frame where
					// the volume reads 0.
					m_soundSourceScoreHard.volume=0.4f+((m_lastScoreCountSoundTime - Time.realtimeSinceStartup)*0.15f);
				}
				
			}
			
			
		}
		else
		{
			m_showScore += (int)(SCORE_COUNTER_SPEED * m_realDeltaTime); 
	
			// Tick sounds play at most once every 40 ms.
			if (m_lastScoreCountSoundTime + 0.04f < Time.realtimeSinceStartup)
			{
				m_soundSource.PlayOneShot(GUIConst.Sounds.SCORE, 0.085f); 
				m_lastScoreCountSoundTime = Time.realtimeSinceStartup; 
			}
			
			// The loop starts only when more than 2500 points, about one second of counting,
			// remain.
			if(m_showScore + SCORE_COUNTER_SPEED < m_score)
			{
				if(!m_soundSourceScoreHard.isPlaying)
				{
					m_soundSourceScoreHard.clip=GUIConst.Sounds.SCORE_HARD;
					m_soundSourceScoreHard.Play();
					m_soundSourceScoreHard.volume=0.25f;
				}
			}
		}
	}
	
	//Worst codeish in this app (but those are tweaks to satisfy design)
	private int getScoreCommentIndex()	// returns -1, when not commenting score
	{
		// Maps the jump to a rank: below 1000 gives -1, 1000 to 1999 gives 0, and so on, with
		// 18000 or more giving 7.
		int dif = m_score - m_oldScore;
		
		if(dif < 1000){ return -1; }
		else if(dif < 2000){ return 0;}
		else if(dif < 3500){ return 1;}
		else if(dif < 5500){ return 2;}
		else if(dif < 8000){ return 3;}
		else if(dif < 11000){ return 4;}
		else if(dif < 14500){ return 5;}
		else if(dif < 18000){ return 6;}
		else{ return 7;}
	}
}

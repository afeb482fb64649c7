/*
 * Restores normal time and collects every SpeechBubbleOnEvent in the scene at start. Each frame it
 * drops entries whose components were destroyed, and it loads scene 0 once none remain.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartEndStory : MonoBehaviour
{
	public bool EndWhenAllSpeechBubblesAreGone = true;
	
	private List<SpeechBubbleOnEvent> m_speechBubbles = new List<SpeechBubbleOnEvent>();
	
	private void Start()
	{
		Time.timeScale = 1f;
		
		foreach (SpeechBubbleOnEvent i in FindObjectsOfType(typeof(SpeechBubbleOnEvent)))
        {
            m_speechBubbles.Add(i);
        }
	}
	
	private void Update()
	{
		// The loop runs backwards so that RemoveAt does not skip the entry after a removed one.
		for (int i = m_speechBubbles.Count - 1; i >= 0; i--)
		{
			if (m_speechBubbles[i] == null)
				m_speechBubbles.RemoveAt(i);
		}
		
		// With no bubbles left, scene 0 is loaded, if the option is set.
		if (EndWhenAllSpeechBubblesAreGone && m_speechBubbles.Count == 0)
			Application.LoadLevel(0);
	}
}

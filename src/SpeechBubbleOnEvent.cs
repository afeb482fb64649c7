/*
 * Shows a sequence of speech bubbles one at a time through immediate-mode GUI. Each SpeechBubble
 * call moves to the next entry of the parallel text, position and style arrays and nearly stops
 * game time. A bubble closes on Return, Space, a mouse release, the Continue button or an answer
 * button, each of which restores normal time; after the last entry the component destroys itself.
 * Text containing '#' is split into numbered answers, and text containing '@' shows the piece
 * matching the last chosen answer.
 */
using UnityEngine;

public class SpeechBubbleOnEvent : MonoBehaviour
{
	public string[] SpeechTextArray;
	public Vector2[] SpeechPosArray;
	public string[] SpeechBubbleStylesArray;

	private bool m_isShown = false;
	/// <summary>
	/// -1 means no bubble has been shown yet; the first SpeechBubble call makes it 0.
	/// </summary>
	private int m_currentBubbleIndex = -1;
	private bool m_isPlayerSpeaking;
	private int m_lastPlayerAnswer = -1;

	public void SpeechBubble()
	{
		enabled = true;

		m_isShown = true;

		m_currentBubbleIndex++;
		
		Time.timeScale = 0.00000001f;
	}

	public void SpeechBubbleRemove()
	{
		m_isShown = false;
		
		Time.timeScale = 1;

		if (m_currentBubbleIndex == SpeechTextArray.Length - 1)
			Destroy(this);
	}

	public void Awake()
	{
		useGUILayout = false;
		enabled = false;
	}

	public void LateUpdate()
	{
		// Answer bubbles ignore keys and clicks here and close only through their answer buttons.
		if (m_isShown && !m_isPlayerSpeaking)
		{
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space) || Input.GetMouseButtonUp(0))
				SpeechBubbleRemove();
		}
	}

	public void OnGUI()
    {
        if (m_currentBubbleIndex != -1 && m_isShown)
        {
            GUI.skin = (GUISkin)Resources.Load("StoryGUISkin");
			GUI.matrix = GUIConst.GUI_MATRIX;
			
			int answerCount = 0;
			string speechText = SpeechTextArray[m_currentBubbleIndex];
			m_isPlayerSpeaking = speechText.Contains("#");
			
			if (m_isPlayerSpeaking)
			{
				string[] speechTextAnswerArray = speechText.Split('#');
				
				speechText = string.Empty;
				
				answerCount = speechTextAnswerArray.Length;
				
				for (int i = 0; i < answerCount; i++)
				{
					speechText += "Answer " + (i + 1) + ":\n" + speechTextAnswerArray[i];
					
					if (i != speechTextAnswerArray.Length - 1)
						speechText += "\n\n";
				}
			}
			
			if (speechText.Contains("@"))
			{
				string[] speechTextAnswerArray = speechText.Split('@');
				
				// The index comes from the last answer button pressed; for "A@B" after the second
				// answer (index 1), "B" is shown.
				speechText = speechTextAnswerArray[m_lastPlayerAnswer];
			}
			
			GUIStyle bubbleStyle = GUI.skin.FindStyle(SpeechBubbleStylesArray[m_currentBubbleIndex]);
			
			// Width is 0.3 of the diagonal of the unwrapped text size, clamped to 100..200; text
			// measuring 400 by 20 gives about 120.
			float bubbleWidth = Mathf.Clamp(bubbleStyle.CalcSize(new GUIContent(speechText)).magnitude * 0.3f, 100, 200);
			float bubbleHeight = bubbleStyle.CalcHeight(new GUIContent(speechText), bubbleWidth);
			
			Rect bubbleRect = new Rect(SpeechPosArray[m_currentBubbleIndex].x, SpeechPosArray[m_currentBubbleIndex].y, bubbleWidth, bubbleHeight);
			
			GUI.Box(bubbleRect, speechText, SpeechBubbleStylesArray[m_currentBubbleIndex]);
			
			if (m_isPlayerSpeaking)
			{
				Rect answerRect = new Rect(bubbleRect);
				answerRect.yMin += Mathf.Max(bubbleStyle.padding.top, bubbleStyle.padding.bottom) * 0.9f;
				
				// The box height left below the padding is split evenly, so three answers in a
				// height of 90 get 30 each.
				float answerButtonHeight = answerRect.height / answerCount;
				
				answerRect.height = answerButtonHeight;
				
				for (int i = 0; i < answerCount; i++)
				{
					if (GUI.Button(answerRect, string.Empty, "BubbleAnswer"))
					{
						m_lastPlayerAnswer = i;
						SpeechBubbleRemove();
					}
					
					answerRect.yMin += answerRect.height;
					answerRect.height = answerButtonHeight;
				}
			}
			else
			{
				if (GUI.Button(new Rect(720, 405, 72, 31.5f), "Continue"))
					SpeechBubbleRemove();
			}
		}
    }
}

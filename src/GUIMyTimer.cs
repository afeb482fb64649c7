/*
 * Box that shows a time formatted by UtilityGUI.GetTimeString and styles itself from its State.
 * Setting TimerState swaps the style at once, and NORMAL falls back to the plain "Timer" style.
 */
using UnityEngine;

public class GUIMyTimer : GUIMyBox
{
	public enum State
	{
		RED,
		YELLOW,
		NORMAL,
		FINISHED,
		TIME_OUT
	}
	
	private State m_state = State.NORMAL;
	public State TimerState
	{
		get { return m_state; }
		set 
		{
			m_state = value;
			style = getStyle();
		}
	}
	
	public GUIMyTimer(Rect rect, float currTime)
		: base(rect, UtilityGUI.GetTimeString(currTime))
	{
		style = getStyle();
	}
	
	public void SetTime(float currTime)
	{
		text = UtilityGUI.GetTimeString(currTime);
	}
	
	private string getStyle()
	{
		switch (m_state)
		{
		case State.RED:
			return "TimerRed";
		case State.YELLOW:
			return "TimerYellow";
		case State.FINISHED:
			return "TimerFinished";
		case State.TIME_OUT:
			return "TimerTimeOut";
		default:
			return "Timer";
		}
	}
}

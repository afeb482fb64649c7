/*
 * Shows a timed text box for mTime seconds, queued behind any message still on screen. The static
 * mTimeLastMessage holds the end time of the latest scheduled message, so a new one waits until
 * then, displays until its own end time in real time, and then destroys its object.
 */
using UnityEngine;
using System.Collections;

public class GUIMessage : GUIBase
{
	private GUIMyBox mMessageBox = null;
	private static float mTimeLastMessage = 0;
	
	public string mText = string.Empty;
	public float mTime = 3f;
	public string mStyle = null;
	
	protected override void Awake()
	{
		useGUILayout = false;
	}
	
	protected IEnumerator Start () 
	{
		if (mTimeLastMessage > Time.realtimeSinceStartup)
		{
			float waitTime = mTimeLastMessage - Time.realtimeSinceStartup;
			// Turns mTime from a duration into an absolute end time. For example, a 3 s message
			// started at 11 while another ends at 13 gets 3 + 11 + 2 = 16.
			mTime += Time.realtimeSinceStartup + waitTime;
			mTimeLastMessage = mTime;
			// Waits in real time: a popup sets timeScale near 0, while Update ends messages in real time.
			float showTime = Time.realtimeSinceStartup + waitTime;
			while (Time.realtimeSinceStartup < showTime) yield return null;
		}
		else
		{
			mTime += Time.realtimeSinceStartup;
			mTimeLastMessage = mTime;
		}
		
		// The box is built only after any wait, so OnGUI draws nothing until then.
		if (mStyle == null)
		{
			mMessageBox = new GUIMyBox(GUIConst.MF_POPUP_SMALL_RECT, mText);
		}
		else
		{
			mMessageBox = new GUIMyBox(GUIConst.MF_POPUP_SMALL_RECT, mText, mStyle);
		}
	}
	
	protected override void Update()
	{
		if (mTime <= Time.realtimeSinceStartup)
		{
			Destroy(gameObject);
		}
	}
	
	protected override void OnGUI()
	{
		if (mMessageBox != null)
		{
			base.OnGUI ();
			
			// Drawn above ordinary GUI but below the debug overlay at -9999.
			GUI.depth = -999;
			mMessageBox.Draw(this);
		}
	}
}

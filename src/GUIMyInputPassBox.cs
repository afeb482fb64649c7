/*
 * Password field laid out like GUIMyInputBox that shows asterisks in place of the typed text.
 */
using UnityEngine;

public class GUIMyInputPassBox : GUIMyText
{
	private Rect mInputRect;
	public string mInputText = string.Empty;
	public GUIMyInputPassBox(Rect pRect, string pText)
		: base(pRect, pText, "InputBoxLabel")
	{
		mInputRect = new Rect(pRect);
		mInputRect.xMin += mInputRect.width * 0.5f;

		rect.xMax = mInputRect.xMin;
	}
	public override void DrawActive(GUIBase parent)
	{
		base.DrawActive(parent);

		string previousText;
		// Repaint and mouse-down events get one asterisk per character so the field displays
		// masked; other events, such as key presses, edit the real text.
		if (Event.current.type == EventType.Repaint || Event.current.type == EventType.MouseDown)
		{
			previousText = string.Empty;
			for (int passI = 0; passI < mInputText.Length; passI++) previousText += "*";
		}
		else
		{
			previousText = mInputText;
		}
		
		GUI.changed = false;

		string newText = UtilityGUI.CleanUpString(GUI.TextField(mInputRect, previousText));
		
		// Only an actual edit replaces the stored text, so the asterisk string is never saved
		// back.
		if (GUI.changed)
		{
			mInputText = newText;
		}
	}
}

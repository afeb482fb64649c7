/*
 * Labelled text field. The label takes the left half of the rect and the editable field the right
 * half, and every draw passes the typed text through UtilityGUI.CleanUpString.
 */
using UnityEngine;

public class GUIMyInputBox : GUIMyText
{
	private Rect mInputRect;
	public string mInputText = string.Empty;
	public GUIMyInputBox(Rect pRect, string pText) : base(pRect, pText, "InputBoxLabel")
	{
		mInputRect = new Rect(pRect);
		mInputRect.xMin += mInputRect.width * 0.5f;

		rect.xMax = mInputRect.xMin;
	}
	public override void DrawActive(GUIBase parent)
	{
		base.DrawActive(parent);

		mInputText = UtilityGUI.CleanUpString(GUI.TextField(mInputRect, mInputText));
	}
}

/*
 * A popup window that differs from its base only by passing "PopupHead" to the base constructor.
 */
using UnityEngine;

public class GUIWindowPopup : GUIWindowPopupSimpleBase
{
	public GUIWindowPopup(GUIBase parent, GUIWindowBase parentWindow, Rect rect, string headLine, GUIMyElementBase content, string[] buttonNames) : base(parent, parentWindow, rect, headLine, content, buttonNames, "PopupHead")
	{
		
	}
}

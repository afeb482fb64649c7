/*
 * The same popup window as its base, except that it hands "PopupHeadFail" to the base constructor.
 */
using UnityEngine;

public class GUIWindowPopupFail : GUIWindowPopupSimpleBase
{
	public GUIWindowPopupFail(GUIBase parent, GUIWindowBase parentWindow, Rect rect, string headLine, GUIMyElementBase content, string[] buttonNames) 
			: base(parent, parentWindow, rect, headLine, content, buttonNames, "PopupHeadFail")
	{
		
	}
}

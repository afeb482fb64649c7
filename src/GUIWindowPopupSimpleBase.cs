/*
 * Popup that registers itself as its parent window's popup during construction. It then adds a
 * headline spanning the whole rect and an optional content element; both are added after the box
 * and buttons, so they are drawn over them.
 */
using UnityEngine;


public abstract class GUIWindowPopupSimpleBase : GUIWindowPopupBtnActionBase
{
	public GUIWindowPopupSimpleBase(GUIBase parent, GUIWindowBase parentWindow, Rect rect,
	                  string headLine, GUIMyElementBase content,
	                  string[] buttonNames, string headLineStyle) : base(parent, rect, buttonNames)
	{
		parentWindow.SetPopup(this);
			
		// create headline
		AddElement(new GUIMyText(rect, headLine, headLineStyle));
		
		// append content if defined
		if(content != null)
		{
			AddElement(content);	
		}
	}
}

/*
 * Text label drawn with a named GUI style; the second constructor also passes an active flag to
 * the base element.
 */
using UnityEngine;

public class GUIMyText : GUIMyElement
{
	private string m_style;
	public GUIMyText(Rect pRect, string pText, string style)
		:base(pRect, pText)
	{
		m_style = style;
	}
	public GUIMyText(Rect pRect, string pText, string style, bool pIsActive)
		: base(pRect, pText, pIsActive)
	{
		m_style = style;
	}
	public override void DrawActive(GUIBase parent)
	{
		GUI.Label(rect, text, m_style);
	}
}

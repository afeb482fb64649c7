/*
 * Clickable item icon made of a box, the item texture inset by the padding, and an invisible
 * button of the same size that calls the stored callback.
 */
using UnityEngine;

public class GUIMyItemIcon : GUIMyElement
{
	public string m_iconID;
	private Rect m_iconRect;
	private GUIMyButton m_btn;
	public GUIMyButton.ButtonFunction m_funct;

	public GUIMyItemIcon(Vector2 pPos, string pIconID, GUIMyButton.ButtonFunction pFunction)
		: base(new Rect(pPos.x, pPos.y, GUIConst.ITEM_ICON_BOX_SIZE, GUIConst.ITEM_ICON_BOX_SIZE), string.Empty)
	{
		m_iconID = pIconID;
		m_iconRect = new Rect(rect.xMin + GUIConst.ITEM_ICON_BOX_PADDING, rect.yMin + GUIConst.ITEM_ICON_BOX_PADDING, GUIConst.ITEM_ICON_SIZE, GUIConst.ITEM_ICON_SIZE);

		m_funct = pFunction;
		m_btn = new GUIMyButton(rect, string.Empty, new GUIMyButton.ButtonFunction(btnCallback), true, "Invisible");
	}

	private void btnCallback()
	{
		// Reads m_funct at click time, so a later change to the public field takes effect.
		m_funct();
	}

	public override void DrawActive(GUIBase parent)
	{
		GUI.Box(rect, string.Empty);

		// Loaded from Textures/Items by icon ID on every draw; an ID with no texture falls back to
		// the Dummy texture.
		Texture icon = Resources.Load("Textures/Items/" + m_iconID) as Texture2D;
		if (icon == null) icon = Resources.Load("Textures/Items/Dummy") as Texture2D;
		GUI.DrawTexture(m_iconRect, icon);

		m_btn.Draw(parent);
	}

	public void AddTooltip()
	{
		// The tooltip string is the hover prefix, the icon ID, then the right edge and top of the
		// box, separated by "|".
		AddTooltip(GUIConst.Tooltips.HOVER_ITEM + m_iconID + "|" + rect.xMax + "|" + rect.yMin);
	}
}

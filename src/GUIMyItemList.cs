/*
 * Scrollable shop list. The constructor stacks one GUIMyItemIcon per item and sizes the scroll
 * view to fit them. Each draw shows, per row, the tinted description, the item's boost boxes, the
 * icon and an owned or buy button. Clicking either the icon or the buy button reports the item's
 * index through the callback.
 */
using UnityEngine;

public class GUIMyItemList : GUIMyElement
{
	public delegate void BuyCallback(int index);

	private ItemDescription[] m_items;
	private GUIMyItemIcon[] m_icons;

	private Rect m_scrollRect;
	private Rect m_viewRect;
	private Vector2 m_scrollPos = Vector2.zero;
	private BuyCallback m_buyCallback;

	public GUIMyItemList(Rect pRect, ItemDescription[] pItems, BuyCallback buyCallback)
		: base(pRect, string.Empty)
	{
		m_items = pItems;
		m_buyCallback = buyCallback;

		// The scroll area is the rect inset by 5 pixels on each side, and the view is narrowed by
		// the scrollbar width plus 5.
		m_scrollRect = new Rect(pRect);
		m_scrollRect.xMin += 5f;
		m_scrollRect.xMax -= 5f;
		m_scrollRect.yMin += 5f;
		m_scrollRect.yMax -= 5f;
		m_viewRect = new Rect(m_scrollRect);
		m_viewRect.xMax -= GUIConst.FBGUISkin.verticalScrollbar.fixedWidth + 5f;

		Vector2 iconPos = new Vector2(pRect.xMin + 10f, pRect.yMin + 10f);
		m_icons = new GUIMyItemIcon[m_items.Length];
		for (int i = 0; i < m_items.Length; ++i)
		{
			// Copied per iteration so each delegate passes its own index rather than the loop
			// variable's final value.
			int localIndex = i;
			m_icons[i] = new GUIMyItemIcon(iconPos, m_items[i].ID, delegate
				{
					buyCallback(localIndex);
				});
			// Rows advance by the icon size plus 10, e.g. after three items the position sits 3 ×
			// (ITEM_ICON_SIZE + 10) below the first.
			iconPos.y += GUIConst.ITEM_ICON_SIZE + 10f;
		}
		// The view ends just past the last row, which sets the scroll range.
		m_viewRect.yMax = iconPos.y;
	}

	public override void DrawActive(GUIBase parent)
	{
		Color oldColor = GUI.color;

		PlayerInventory inventory = new PlayerInventory();

		GUI.Box(rect, string.Empty);

		m_scrollPos = GUI.BeginScrollView(m_scrollRect, m_scrollPos, m_viewRect);

		float labelWidth = m_scrollRect.width - 20f - 20f;
		for (int i = 0; i < m_icons.Length; ++i)
		{
			ItemDescription item = m_items[i];
			GUIMyItemIcon icon = m_icons[i];

			// Draw description
			Rect labelRect = new Rect(icon.rect.xMin, icon.rect.yMin, labelWidth, icon.rect.height);
			GUI.color = item.TintColor;
			GUI.Label(labelRect, item.Description, "ItemDescription");
			GUI.color = oldColor;
			
			// Draw item buy button
			{
				Rect boostRect = new Rect(icon.rect);
				// Boost boxes fill the lower 65% of the row minus 5 pixels and start 5 pixels
				// right of the icon; each next box moves by its width plus 5.
				boostRect.yMin = boostRect.yMax - boostRect.height * 0.65f;
				boostRect.height -= 5f;
				boostRect.width = GUIConst.ITEM_BOOST_LABEL_WIDTH;
				boostRect.x = icon.rect.xMax + 5;
				// Draw Boosts
				for (int j = 0; j < item.Boosts.Length; ++j)
				{
					BoostBase boost = item.Boosts[j];
					
					GUI.Box(boostRect, boost.ToString(), "BoostSkillPoints");
					
					boostRect.x += boostRect.width + 5;
				}
				
				icon.Draw(parent);
			}
			
			// Draw status
			Rect statusRect = new Rect(labelRect.xMax - GUIConst.ITEM_ICON_BOX_SIZE, labelRect.yMin + GUIConst.ITEM_ICON_BOX_PADDING, GUIConst.ITEM_ICON_SIZE, GUIConst.ITEM_ICON_SIZE);
			if (inventory.HasItem(item.ID))
			{
				GUI.color = Color.black;
				GUI.Box(statusRect, "owned\n" + item.Price + "$");
			}
			else
			{
				GUI.color = Color.green;

				// Click sound plays only when the element is active and GUI is enabled; otherwise
				// no audio source is passed.
				bool makeSound = isActive && GUI.enabled;

				if (UtilityGUI.GUISoundButton(statusRect, "buy\n" + item.Price + "$", makeSound ? parent.audio : null))
				{
					// Calls the same callback the icon click uses, with the row index.
					m_buyCallback(i);
				}
			}
			
			GUI.color = Color.white;
		}


		GUI.EndScrollView();
	}
}

/*
 * Tabbed shop with one GUIMyItemList per item array, each placed 40 pixels below the top to leave
 * room for the tab buttons. Buy clicks are reported as a tab index plus an item index.
 */
using UnityEngine;

public class GUIMyItemShop : GUIMyElement
{
	public delegate void BuyCallback(int tabIndex, int arrayIndex);
	
	private GUIMyTabBox mTabBox;
	public GUIMyItemShop(Rect pRect, string[] pTabNames, ItemDescription[][] pItems, BuyCallback buyCallback)
		: base(pRect, string.Empty)
	{
		Rect tabRect = new Rect(pRect);
		tabRect.yMin += 40f;

		GUIMyItemList[] tabs = new GUIMyItemList[pItems.Length];
		for (int i = 0; i < pItems.Length; ++i)
		{
			// Captured per tab so each list reports its own tab index.
			int tabIndex = i;
			tabs[i] = new GUIMyItemList(tabRect, pItems[i], delegate(int arrayIndex)
				{
					buyCallback(tabIndex, arrayIndex);
				});
		}

		mTabBox = new GUIMyTabBox(pRect, pTabNames, tabs);
	}
	
	public override void DrawActive(GUIBase parent)
	{
		mTabBox.Draw(parent);
	}
}

/*
 * Tab strip with a 40-pixel row of equal-width buttons, one per name, that set mSelectedTab; the
 * selected tab's content is drawn below the strip.
 */
using UnityEngine;

public class GUIMyTabBox : GUIMyElement
{
	private GUIMyButton[] mButtons;
	private GUIMyElementBase[] mTabs;
	public int mSelectedTab;
	public GUIMyTabBox(Rect pRect, string[] pTabNames, GUIMyElementBase[] pTabs)
		:base(pRect, string.Empty)
	{
		mTabs = pTabs;
		
		Rect btnRect = new Rect(pRect);
		btnRect.yMax = btnRect.yMin + 40f;
		
		// The full width is split evenly, e.g. 600 pixels and 3 tabs give buttons 200 pixels wide.
		btnRect.width /= pTabNames.Length;
		
		mButtons = new GUIMyButton[pTabNames.Length];
		
		for (int i = 0; i < pTabNames.Length; ++i)
		{
			int tabIndex = i;
			mButtons[i] = new GUIMyButton(btnRect, pTabNames[i], delegate
				{
					mSelectedTab = tabIndex;
				});
			
			btnRect.x += btnRect.width;
		}
	}
	
	public override void DrawActive(GUIBase parent)
	{
		Color oldColor = GUI.color;
		for (int i = 0; i < mButtons.Length; ++i)
		{
			// The selected tab is green and the others are dimmed to 70% of the current colour,
			// with the alpha kept.
			Color newColor = (i == mSelectedTab) ? Color.green : (oldColor * 0.7f);
			newColor.a = oldColor.a;
			GUI.color = newColor;
			
			mButtons[i].Draw(parent);
		}
		GUI.color = oldColor;
		
		// mTabs needs at least as many entries as there are tab names, since any button can select
		// its own index.
		mTabs[mSelectedTab].Draw(parent);
	}
}

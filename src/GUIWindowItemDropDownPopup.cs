/*
 * Builds a popup that lays out one clickable item icon per id in a row, just right of the item the
 * user clicked. Clicking an icon reports its id through Callback and then closes the popup.
 */
using UnityEngine;
public class GUIWindowItemDropDownPopup : GUIWindowPopupBase
{
    public delegate void ResultCallback(string selectedItemId);

    public ResultCallback Callback;

	public GUIWindowItemDropDownPopup(GUIBase parent, Vector2 parentItemPos, string[] itemSelection)
        : base(parent)
	{
        // Each icon takes an 80-pixel slot, plus 10 pixels of margin, so three ids give a box
        // 3*80+10 = 250 pixels wide.
        float width = itemSelection.Length * 80 + 10;
        Rect rect = new Rect(parentItemPos.x + GUIConst.ITEM_ICON_BOX_SIZE, parentItemPos.y - 10, width, 90);
        AddElement(new GUIMyBox(rect, string.Empty));
        
        Vector2 iconPos = new Vector2(rect.xMin + 10, rect.yMin + 10);
        for (int i = 0; i < itemSelection.Length; ++i)
        {
            // This is a fresh local in each pass, so each click delegate captures its own id.
            string itemId = itemSelection[i];
            GUIMyButton.ButtonFunction onBtnClick = delegate() { this.CallCallback(itemId); this.Close(); };
            GUIMyItemIcon itemIcon = new GUIMyItemIcon(new Vector2(iconPos.x + i * 80, iconPos.y), itemId, onBtnClick);
            itemIcon.AddTooltip();
            AddElement(itemIcon);
        }
	}

    /// <summary>
    /// Callback may be left unset, and then a click only closes the popup.
    /// </summary>
    void CallCallback(string itemId)
    {
        if (Callback != null)
        {
            Callback(itemId);
        }
    }
}

/*
 * Shows the shop window: a credit display, a back button and a tabbed item list. A purchase checks
 * the current money, subtracts the price, updates the credit text, adds the item to the matching
 * inventory slot and rebuilds the windows that show inventory.
 */
using UnityEngine;

public class GUIWindowShop : GUIWindowBase
{
    private GUIMyText m_moneyBox;

    public GUIWindowShop(GUIBase parent) : base(parent)
    {
        createGUI();
    }

    private void createGUI()
    {
        AddWindowTitle("Shop");

        // -- create moneybox --
        PlayerInventory inventory = new PlayerInventory();
        // The credit box is kept in a field so that buyCallback can change its text after a
        // purchase without rebuilding this window.
        Rect moneyBoxRect = UtilityGUI.GetButtonRect(0);
        m_moneyBox = new GUIMyText(moneyBoxRect, getMoneyBoxText(inventory.Money), "MoneyInfo");
        AddElement(m_moneyBox);

        // -- create back button --
        Rect backRect = UtilityGUI.GetButtonRect(1);
        AddElement(new GUIMyButton(backRect, "Back", delegate()
        {
            OnBackButtonClick(GUIWindowType.PLAY);
        }));

        // -- create scrollview for item bars --
        Rect scrollViewRect = new Rect(
            10,
            GUIConst.MF_HEADING_TEX_RECT.yMax + 10,
            605,
            430 - GUIConst.MF_HEADING_TEX_RECT.yMax);

        string[] shopTabNames = DatabaseHelper.GetShopTabNames();
        ItemDescription[][] shopItems = DatabaseHelper.GetShopItems();

        GUIMyItemShop shop = new GUIMyItemShop(scrollViewRect, shopTabNames, shopItems, buyCallback);
        AddElement(shop);
    }

    /// <summary>
    /// The indexes come from the shop element and are used against a fresh copy of the item table,
    /// so both must follow the same table order.
    /// </summary>
    private void buyCallback(int tabIndex, int arrayIndex)
    {
        ItemDescription[][] shopItems = DatabaseHelper.GetShopItems();
        PlayerInventory inventory = new PlayerInventory();
        // A price equal to the current money is allowed, which leaves 0 credit.
        if (inventory.Money >= shopItems[tabIndex][arrayIndex].Price)
        {
            PlayerInventory.AddMoney(-shopItems[tabIndex][arrayIndex].Price);
            // Money is read again through a new inventory object, so the credit text shows the
            // amount after the static AddMoney change.
            inventory = new PlayerInventory();
            m_moneyBox.text = getMoneyBoxText(inventory.Money);

            // Clears the visited flag so that the items menu can show that something new was
            // added.
            Database.Instance.SetBool(Database.Variable.IS_ITEMS_VISITED, false);

            // Tab 0 adds a top, tab 1 pants and tab 2 shoes.
            switch (tabIndex)
            {
                case 0:
                    inventory.AddTopItem(shopItems[tabIndex][arrayIndex].ID);
                    break;
                case 1:
                    inventory.AddPantsItem(shopItems[tabIndex][arrayIndex].ID);
                    break;
                case 2:
                    inventory.AddShoesItem(shopItems[tabIndex][arrayIndex].ID);
                    break;
            }

            GUIMainMenu.Instance.RebuildWindow(GUIWindowType.PLAY);
			GUIMainMenu.Instance.RebuildWindow(GUIWindowType.DRESSING_ROOM);
        }
        else
        {
            // The popup only informs the player: no money is taken and no item is added.
            new GUIWindowPopupFail(
                m_parent,
                this,
                GUIConst.MF_POPUP_BIG_RECT,
                "Not enough money!\n\n\n:(",
                null,
                new string[] { "Ok" });
        }
    }

    private string getMoneyBoxText(int credit)
    {
        return "Credit: " + credit + "$";
    }
}

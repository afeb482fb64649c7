/*
 * Play menu with Story, Free Play, Items, Skills, Shop, an Injury Card entry and Back, each
 * leading to another window through the main menu. Rebuild clears and recreates every button from
 * the current progress flags, and the constructor builds the window through it. Update recomputes
 * unspent skill points each frame and keeps a "+Nsp" label in step with that number.
 */
using UnityEngine;

public class GUIWindowPlay : GUIWindowBase
{
    private GUIMyText m_skillPointsLeftText;

	public GUIWindowPlay(GUIBase parent)
        : base(parent)
    {
        Rebuild();
    }

    public override void Rebuild()
    {
        base.Rebuild();
        ClearElements();
        // ClearElements has already removed the label, so the reference is dropped too; Update
        // adds a new one if points remain.
        m_skillPointsLeftText = null;

        AddWindowTitle("Play");

        // Story gets a plain button only while the story is unfinished, items are unlocked and
        // Items has not been visited. In every other case it carries an icon: a check once the
        // story is done, otherwise a star.
        if (!DatabaseHelper.IsStoryDone && !Database.Instance.GetBool(Database.Variable.IS_ITEMS_VISITED) && DatabaseHelper.IsItemsUnlocked)
        {
            AddElement(new GUIMyButton(GetNextButtonRect(), "Story", OnStoryButtonClick));
        }
        else
        {
            AddElementWithIcon( new GUIMyButton(GetNextButtonRect(), "Story", OnStoryButtonClick), DatabaseHelper.IsStoryDone ? GUIConst.Textures.MF_ICON_CHECK : GUIConst.Textures.MF_ICON_STAR, !DatabaseHelper.IsStoryDone);
        }

        AddButtonWithLockIcon(new GUIMyButton(GetNextButtonRect(), "Free Play", OnFreePlayButtonClick), DatabaseHelper.IsFreePlayUnlocked);
        // Items goes through AddUnlockableButton together with its visited flag and PLAY as the
        // window type, unlike the other lockable rows.
        AddUnlockableButton( GetNextButtonRect(), "Items", OnItemsButtonClick, DatabaseHelper.IsItemsUnlocked, Database.Variable.IS_ITEMS_VISITED, GUIWindowType.PLAY);
        AddButtonWithLockIcon(new GUIMyButton(GetNextButtonRect(), "Skills", OnSkillsButtonClick), DatabaseHelper.IsSkillsUnlocked);
        AddButtonWithLockIcon(new GUIMyButton(GetNextButtonRect(), "Shop", OnShopButtonClick), DatabaseHelper.IsShopUnlocked);

        AddElement(new GUIMyButton(GetNextButtonRect(), "Injury Card\nCOMING SOON", this.OnInjuryButtonClick, false));
        AddElement(new GUIMyButton(GetNextButtonRect(), "Back", this.OnBackButtonClick));
    }

    public override void Update()
    {
        base.Update();

        // A new PlayerSkills is created each frame to read the current totals.
        PlayerSkills skills = new PlayerSkills();
        // For example, 12 overall and 9 used give "+3sp". The label is recreated only when this
        // text changes and removed once no points remain.
        if (skills.OverallSkillPoints - skills.UsedSkillPoints > 0)
        {
            string text = "+" + (skills.OverallSkillPoints - skills.UsedSkillPoints).ToString() + "sp";
            if (m_skillPointsLeftText == null)
            {
                // The label uses the rect of button row 3.
                m_skillPointsLeftText = new GUIMyText(UtilityGUI.GetButtonRect(3), text, "LeftSkillPointsBtn");
                AddElement(m_skillPointsLeftText);
            }
            else if (m_skillPointsLeftText.text != text)
            {
                RemoveElement(m_skillPointsLeftText);
                m_skillPointsLeftText = new GUIMyText(UtilityGUI.GetButtonRect(3), text, "LeftSkillPointsBtn");
                AddElement(m_skillPointsLeftText);
            }
        }
        else if (m_skillPointsLeftText != null)
        {
            RemoveElement(m_skillPointsLeftText);
            m_skillPointsLeftText = null;
        }
    }

    public override void Draw()
    {
        base.Draw();
    }    

    void OnStoryButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.STORY);
    }

    void OnFreePlayButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.FREE_PLAY);
    }

    void OnItemsButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.DRESSING_ROOM);
    }

    void OnSkillsButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.SKILLS);
    }

    void OnShopButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.SHOP);
    }

    void OnInjuryButtonClick()
    {
    }

    void OnBackButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.MAIN);
    }
}

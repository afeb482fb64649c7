/*
 * Builds the skills window from saved values. It shows one slider bar per skill, the points left,
 * the level and XP, a reset button and a back button. Every change, whether from a slider or from
 * reset, writes to the database and then asks the main menu to rebuild this window. Rebuild clears
 * all elements first, so the bars, their enabled state and the counts are always drawn again from
 * the stored values.
 */
using UnityEngine;

public class GUIWindowSkills : GUIWindowBase
{
    public GUIWindowSkills(GUIBase parent) : base(parent)
    {
        Rebuild();
    }

    public override void Rebuild()
    {
        base.Rebuild();

        ClearElements();

        AddWindowTitle("Skills");

        PlayerInventory inventory = new PlayerInventory();
        PlayerSkills skills = new PlayerSkills();
        // Example: with 10 points earned and 7 used, 3 are left, and the bars stay enabled.
        int skillPointsLeft = skills.OverallSkillPoints - skills.UsedSkillPoints;
        // When no points are left, every bar is disabled. Reset is the only way to free points
        // again.
        bool active = skillPointsLeft > 0;

        createSkillBar(0, "Jump\nPower", Database.Variable.JUMP_POWER, active, inventory);
        createSkillBar(1, "Air\nSpin", Database.Variable.AIR_ROT_SPEED, active, inventory);
        createSkillBar(2, "Ground\nSpin&Grip", Database.Variable.GROUND_ROT_SPEED, active, inventory);
        createSkillBar(3, "Speed", Database.Variable.SPEED, active, inventory);

        int index = 4;
        float gap = 10;

        // -- create skillbox skilpointsbox --
        Rect skillBoxRect = UtilityGUI.GetButtonRect(index, gap, GUIConst.MF_HEADING_TEX_RECT.yMax + 10);
        // Widens the box by the label width so that it lines up with the skill bars above it.
        skillBoxRect.xMax += GUIConst.SKILL_LABEL_WIDTH;
        AddElement(new GUIMyBox(skillBoxRect, "Skill Points Left: " + skillPointsLeft));

        // -- create level info --
        Rect levelTextRect = UtilityGUI.GetButtonRect(0);
        string levelText = "Level: " + skills.Level;
        // Below level 17 the XP progress line is added. At level 17 and above only the level is
        // shown.
        if (skills.Level < 17)
        {
            levelText += "\nXP: " + skills.LevelXP + "/" + skills.LevelXPNeeded;
        }
        AddElement(new GUIMyText(levelTextRect, levelText, "LevelAndXPInfo"));

        // -- create reset button --
        Rect resetRect = UtilityGUI.GetButtonRect(1);
        AddElement(new GUIMyButton(resetRect, "ResetSkills", onResetButtonClick));

        // -- create back button --
        Rect backRect = UtilityGUI.GetButtonRect(2);
        AddElement(new GUIMyButton(backRect, "Back", delegate()
        {
            OnBackButtonClick(GUIWindowType.PLAY);
        }));
    }

    private void createSkillBar(int skillBarIndex, string skillBarName, Database.Variable skillBarVariable, bool active, PlayerInventory pInventory)
    {
        Rect skillBarRect = UtilityGUI.GetButtonRect(skillBarIndex, 10, GUIConst.MF_HEADING_TEX_RECT.yMax + 10);
        skillBarRect.xMax += GUIConst.SKILL_LABEL_WIDTH;
        // The boost passed in is the item boost counted in steps of 0.1, rounded to the nearest
        // step. A boost of 0.3 gives 2.999… + 0.5, which truncates to 3; a boost of 0.25 gives
        // 3.0, also 3.
        AddElement(new GUIMySkillBar(
            skillBarRect,
            skillBarName,
            delegate(float nextValue)
            {
                onBarChange(skillBarVariable, nextValue);
            },
            Database.Instance.GetFloat(skillBarVariable, 0f),
            (int) (pInventory.GetBoost(DatabaseHelper.VariableToBoostType(skillBarVariable)) / 0.1f + 0.5f),
            (Texture2D) Resources.Load("Textures/SkillBarBG"),
            (Texture2D) Resources.Load("Textures/SkillBarSlider"),
            active));
    }

    /// <summary>
    /// Sets all four skills to 0. Used points are not written here, so the count of points left
    /// depends on how PlayerSkills works them out from these values.
    /// </summary>
    private void onResetButtonClick()
    {
        Database.Instance.SetFloat(Database.Variable.JUMP_POWER, 0);
        Database.Instance.SetFloat(Database.Variable.AIR_ROT_SPEED, 0);
        Database.Instance.SetFloat(Database.Variable.GROUND_ROT_SPEED, 0);
        Database.Instance.SetFloat(Database.Variable.SPEED, 0);

        GUIMainMenu.Instance.RebuildWindow(GUIWindowType.SKILLS);
    }

    /// <summary>
    /// Saves the slider's new value and rebuilds the window, so the points left and the enabled
    /// state of the bars reflect it.
    /// </summary>
    private void onBarChange(Database.Variable skillVariable, float nextValue)
    {
        Database.Instance.SetFloat(skillVariable, nextValue);
        GUIMainMenu.Instance.RebuildWindow(GUIWindowType.SKILLS);
    }
}

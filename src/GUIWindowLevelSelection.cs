/*
 * Free-play level list that shows lockable buttons from the mission database's free-play names and
 * states, and opens a preview popup instead of loading the level directly.
 */
using UnityEngine;

public class GUIWindowLevelSelection : GUIWindowLevelListBase 
{
    public GUIWindowLevelSelection(GUIBase parent)
        : base(parent, true, GUIWindowType.FREE_PLAY)
    {
        // The title is added after the base constructor has already built and laid out the level
        // buttons.
        AddWindowTitle("Levels");
    }

    protected override void GetLevelList(out string[] levelNames, out bool[] levelStates)
    {
        levelNames = GUIMissionDatabase.Instance.GetFreePlayLevelNames();
        levelStates = GUIMissionDatabase.Instance.GetFreePlayLevelStates();
    }

    protected override void OnStartButtonClick(string levelName)
    {
        GUIWindowLevelPreviewPopup popup = new GUIWindowLevelPreviewPopup(m_parent, levelName);
        SetPopup(popup);
    }
}

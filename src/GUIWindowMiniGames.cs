/*
 * Level list for mini games. The shared list base builds lockable buttons from the mission
 * database's mini-game names and states and loads the level directly on click.
 */
using UnityEngine;

public class GUIWindowMiniGames : GUIWindowLevelListBase
{
    public GUIWindowMiniGames(GUIBase parent)
        : base(parent,  true, GUIWindowType.FREE_PLAY)
    {
        AddWindowTitle("Mini Games");
    }

    protected override void GetLevelList(out string[] levelNames, out bool[] levelStates)
    {
        levelNames = GUIMissionDatabase.Instance.GetMiniGameLevelNames();
        levelStates = GUIMissionDatabase.Instance.GetMiniGameLevelStates();
    }
}

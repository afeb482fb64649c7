/*
 * Main menu with Play, Settings, Controls, Credits and More Games buttons. While no character is
 * set, it fetches the dressing room window and draws that window's character selection on top each
 * frame. A Reset Game button appears once the story is done or while R is held; it resets the
 * whole Database and reloads the menu level.
 */
using UnityEngine;

public class GUIWindowMain : GUIWindowBase
{
    private GUIWindowDressingRoom m_dressingRoomWindow = null;

    public GUIWindowMain(GUIBase parent)
        : base(parent)
    {
        AddWindowTitle("Main Menu");
        AddElement(new GUIMyButton(UtilityGUI.GetButtonRect(0), "Play", OnPlayButtonClick));
        AddElement(new GUIMyButton(UtilityGUI.GetButtonRect(1), "Settings", OnSettingsButtonClick));
        AddElement(new GUIMyButton(UtilityGUI.GetButtonRect(2), "Controls", OnControlsButtonClick));
        AddElement(new GUIMyButton(UtilityGUI.GetButtonRect(3), "Credits", OnCreditsButtonClick));
        GUIMyButton moreGamesButton = new GUIMyButton(UtilityGUI.GetButtonRect(4), "More Games", OnMoreGamesButtonClick);
        moreGamesButton.color = Color.green;
        AddElement(moreGamesButton);

        if(!Database.Instance.GetBool(Database.Variable.IS_CHARACTER_SET))
        {
            // The reference is kept for the life of this window, and Draw checks only this
            // reference, not the flag.
            m_dressingRoomWindow = (GUIWindowDressingRoom)GUIMainMenu.Instance.GetWindow(GUIWindowType.DRESSING_ROOM);
        }
    }

    public override void Draw()
    {
        base.Draw();
        if (m_dressingRoomWindow != null)
        {
            m_dressingRoomWindow.DrawCharacterSelection();
        }

        // This is checked on every Draw, so holding R shows the reset button only while the key is
        // down.
        if (DatabaseHelper.IsStoryDone || Input.GetKey(KeyCode.R))
        {
            if (UtilityGUI.GUISoundButton(new Rect(0, 415, 200, 35), "Reset Game", m_parent.audio))
            {
                Database.Instance.Reset();
                m_parent.LoadLevel(GUIConst.Levels.MENU);
            }
        }
    }

    void OnPlayButtonClick()
    {
        // Without a set character, Play skips the play window and starts the first mission
        // directly, with STORY set as the window to return to.
        if (Database.Instance.GetBool(Database.Variable.IS_CHARACTER_SET))
        {
            GUIMainMenu.Instance.SetNextWindow(GUIWindowType.PLAY);
        }
        else
        {
            GUIMainMenu.Instance.SetComeBackWindowType(GUIWindowType.STORY);
            GUIMissionBase tutorialMission = GUIMissionDatabase.Instance.GetMissions()[0];
            // BeforeLoadLevel runs and LevelMission is set before LoadLevel, so the mission is in
            // place when the level loads.
            tutorialMission.BeforeLoadLevel();

            GUILevelBase.LevelMission = tutorialMission;
            m_parent.LoadLevel(tutorialMission.LevelName);
        }
    }

    void OnSettingsButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.SETTINGS);
    }

    void OnControlsButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.CONTROLS);
    }

    void OnCreditsButtonClick()
    {
        GUIMainMenu.Instance.SetNextWindow(GUIWindowType.CREDITS);
    }

    void OnMoreGamesButtonClick()
    {
        // Opens an external page in the platform's browser.
        Application.OpenURL("http://www.downhill-studio.example/");
    }
}

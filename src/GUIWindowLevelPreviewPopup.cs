/*
 * Popup shown before starting a free-play level. It shows the level name and description, a
 * Trick/Race choice, and Continue/Back to Menu buttons, and it switches the menu camera to the TV
 * view with a preview of the level. Continue sets static level-creator state (start pose, extra
 * prefabs, GUI type) for the chosen mode and then loads the level. Close undoes the camera and TV
 * changes made by the constructor.
 */
using UnityEngine;

public class GUIWindowLevelPreviewPopup : GUIWindowPopupBtnActionBase
{
    private GUIMyCheckButton m_trickModeCheckBtn;
    private GUIMyCheckButton m_raceModeCheckBtn;

    public GUIWindowLevelPreviewPopup(GUIBase parent, string levelName) : base(parent, GUIConst.Rects.LEVEL_PREVIEW, new string[] {"Continue", "Back to Menu"})
    {
        GUIMyText infoHead = new GUIMyText(GUIConst.Rects.LEVEL_PREVIEW, levelName, "PopupHead");
        GUIMyText infoText = new GUIMyText(GUIConst.Rects.LEVEL_PREVIEW, GUIConst.Levels.GetDescription(levelName), "PopupText");

        AddElement(infoHead);
        AddElement(infoText);

        // This runs at click time, so it reads the check buttons then. They are assigned further
        // down in the constructor, before any click can happen.
        GUIMyButton.ButtonFunction onContinueBtn = delegate
        {
            if (m_trickModeCheckBtn.IsChecked)
            {
                // Only the two named levels get per-mode tweaks; any other level only gets the GUI
                // type override.
                if (levelName == GUIConst.Levels.FLACHT)
                {
                    GUILevelBase.AddPrefabToLevel("Missions/FlachtRamps");
                }
                else if (levelName == GUIConst.Levels.SAN_FRANCISCO)
                {
                    // In trick mode San Francisco starts from a fixed pose, turned -10 degrees
                    // about the up axis, and gets the ramp prefab.
                    GUILevelCreator.SetSpecificStartPosition(new Vector3(74.5f, 55.6f, 430.5f));
                    GUILevelCreator.SetSpecificStartRotation(Quaternion.Euler(Vector3.up * (-10)));

                    GUILevelBase.AddPrefabToLevel("Missions/SanFranciscoRamps");
                }

                GUILevelCreator.s_overrideGUIType = GUILevelCreator.GUIType.TRICK;
            }
            else
            {
                if (levelName == GUIConst.Levels.FLACHT)
                {
                    // In race mode Flacht gets its own start pose, turned 91 degrees about the up
                    // axis.
                    GUILevelCreator.SetSpecificStartPosition(new Vector3(10.4f, 49.32f, 87.5f));
                    GUILevelCreator.SetSpecificStartRotation(Quaternion.Euler(Vector3.up * 91));
                }
                else if (levelName == GUIConst.Levels.SAN_FRANCISCO)
                {
                    GUILevelBase.AddPrefabToLevel("Missions/SanFranciscoEarlyFinish");
                }

                GUILevelCreator.s_overrideGUIType = GUILevelCreator.GUIType.RACE;
            }
            

            // The static overrides are all set before this call, so they are in place when the
            // level loads.
            m_parent.LoadLevel(levelName);            
        };

        AddOnButtonFunction("Continue", onContinueBtn);

        Rect chooseGameModeArea = new Rect(GUIConst.Rects.LEVEL_PREVIEW);

        // yMin becomes yMax-120 and the height is then set to 60, so the box spans from 120 to 60
        // pixels above the popup's bottom. It is inset 10 pixels on each side.
        chooseGameModeArea.yMin = chooseGameModeArea.yMax - 60 - 40 - 20;
        chooseGameModeArea.height = 60;
        chooseGameModeArea.x += 10;
        chooseGameModeArea.width -= 20;

        AddElement(new GUIMyBox(chooseGameModeArea, "game mode:", "BoxWithHeading"));

        Rect modeBtnRect = new Rect(chooseGameModeArea);
        modeBtnRect.yMin += 30;
        modeBtnRect.xMin += 20;
        // Each mode button is half the box width minus 40. The Race button is then moved so it
        // ends 20 pixels from the box's right edge.
        modeBtnRect.width = chooseGameModeArea.width * 0.5f - 40;

        m_trickModeCheckBtn = new GUIMyCheckButton(modeBtnRect, "Trick", null, false);
        modeBtnRect.x = chooseGameModeArea.xMax - 20 - modeBtnRect.width;
        // Race starts checked only when the level's default type is RACE. Trick is set to the
        // opposite below, so exactly one of the two begins checked.
        m_raceModeCheckBtn = new GUIMyCheckButton(modeBtnRect, "Race", null, GUIConst.Levels.GetDefaultType(levelName) == GUILevelCreator.GUIType.RACE);

        m_trickModeCheckBtn.IsChecked = !m_raceModeCheckBtn.IsChecked;

        GUIMyRadioButtonContainer radioBtnContainer = new GUIMyRadioButtonContainer();
        radioBtnContainer.Add(m_trickModeCheckBtn);
        radioBtnContainer.Add(m_raceModeCheckBtn);

        AddElement(radioBtnContainer);

        // The TV object may be missing from the scene, and then only the camera changes.
        MainMenuCamera.Instance.SetState(MainMenuCamera.State.STATE_TV);        
        TV tv = Object.FindObjectOfType(typeof(TV)) as TV;
        if (tv != null)
        {
            tv.ShowLevelPreview(levelName);
        }
	}

    /// <summary>
    /// The TV is looked up again here rather than kept from the constructor, and may again be
    /// missing.
    /// </summary>
    override public void Close()
    {
        base.Close();
        MainMenuCamera.Instance.SetState(MainMenuCamera.State.STATE_DEFAULT);        
        TV tv = Object.FindObjectOfType(typeof(TV)) as TV;
        if (tv != null)
        {
            tv.HideLevelPreview();
        }
    }
}

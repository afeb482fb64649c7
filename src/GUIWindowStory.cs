/*
 * Lists the story missions in order and lets the player start only the first mission that is not
 * yet done. GetLevelList marks that entry playable and keeps it in m_missionToPlay. InitFurtherGUI
 * adds a description box and an icon for each row: a check for done, a star for the next mission,
 * and a lock for the rest. OnStartButtonClick prepares that mission and loads its level.
 */
using UnityEngine;

public class GUIWindowStory : GUIWindowLevelListBase
{
    private GUIMissionBase m_missionToPlay;
    /// <summary>
    /// Stays -1 unless the next mission sits low enough in the list to need scrolling. Otherwise it
    /// holds the number of 50-unit rows to scroll down.
    /// </summary>
    private int m_scrollDown = -1;

    public GUIWindowStory(GUIBase parent) : base(parent, false, GUIWindowType.PLAY)
    {
        AddWindowTitle("Story");
		// Scrolls only if an offset was worked out and a scroll view exists.
		if(m_scrollDown != -1 && m_scrollView != null)
		{
			m_scrollView.m_scrollPos.y = m_scrollDown * 50;
		}
    }

    /// <summary>
    /// Mission i fills slot i + 1. Slot 0 keeps its default null name and false state.
    /// </summary>
    protected override void GetLevelList(out string[] levelNames, out bool[] levelStates)
    {
        bool found = false;

        GUIMissionBase[] missions = GUIMissionDatabase.Instance.GetMissions();
        bool[] missionStates = GUIMissionDatabase.Instance.GetMissionStates();

        levelNames = new string[missions.Length + 1];
        levelStates = new bool[missions.Length + 1];
        for (int i = 0; i < missions.Length; i++)
        {
            levelNames[i + 1] = missions[i].Name;
            // Only the first mission that is not done is playable. Done missions and every mission
            // after that first one are false. For example, with states done, done, undone, undone,
            // only slot 3 is true.
            levelStates[i + 1] = !missionStates[i] && !found;
            if (levelStates[i + 1])
            {
                found = true;
                m_missionToPlay = missions[i];
            }
        }
    }

    protected override float InitFurtherGUI()
    {
        GUIMissionBase[] missions = GUIMissionDatabase.Instance.GetMissions();
        bool[] missionStates = GUIMissionDatabase.Instance.GetMissionStates();

        float minX = -1;

        bool isLocked = false;
        for (int i = 0; i < missions.Length; i++)
        {
            // Places the description 330 units to the left of the row's button with a width of
            // 320, leaving a 10-unit gap. minX ends as the left edge of the last row.
            Rect descRect = new Rect(UtilityGUI.GetButtonRect(i + 1));
            descRect.xMin -= 330;
            descRect.xMax = descRect.xMin + 320;
            minX = descRect.xMin;
            GUIMyBox descBox = new GUIMyBox(descRect, missions[i].Description, !missionStates[i] && !isLocked);
			
            bool showStar = false;
            Texture2D tex;
            if (!isLocked)
            {                
            	if(missionStates[i])
				{
            		tex = GUIConst.Textures.MF_ICON_CHECK;
				}
				else
				{
					tex = GUIConst.Textures.MF_ICON_STAR;
					showStar = true;
				
					// Once the star row reaches the scrolling limit, the offset is that row's
					// index minus (MAX_LEVEL_NO_SCROLL - 2).
					if(i >= MAX_LEVEL_NO_SCROLL - 1 )
					{
						m_scrollDown = i - (MAX_LEVEL_NO_SCROLL - 2);
					}
				}
            }
            else
            {
                tex = GUIConst.Textures.MF_ICON_LOCK;
            }

            AddElementWithIcon(descBox, tex, showStar);

            // Every row after the first unfinished mission gets a lock, even if its own flag is
            // set.
            if (!missionStates[i])
            {
                isLocked = true;
            }
        }
		
		return minX;
    }

    protected override void OnStartButtonClick(string buttonName)
    {
        // A mismatch is only logged. The stored mission is still started.
        if (m_missionToPlay.Name != buttonName)
        {
            Debug.LogError("GUIWindowStory: OnStartButtonClick: Unexpected mission!");
        }

        // BeforeLoadLevel runs before LoadLevel so that any interface override is in place when
        // the level is created.
        m_missionToPlay.BeforeLoadLevel();
        GUILevelBase.LevelMission = m_missionToPlay;
        m_parent.LoadLevel(m_missionToPlay.LevelName);
    }
}

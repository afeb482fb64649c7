/*
 * Builds the fixed list of eight story missions and reports which are done, using one saved
 * IS_MISSION_DONE flag per mission. Each mission's success callback sets its own flag, and some
 * also unlock a menu. The free-play and mini-game lists are unlocked by those same flags.
 * GetMissions creates new mission objects on every call, so state kept on a mission object, such
 * as its reward flag, does not carry over to the next call.
 */
using UnityEngine;

public class GUIMissionDatabase
{
    /// <summary>
    /// Must match the number of entries GetMissions fills and the number of consecutive
    /// IS_MISSION_DONE variables read by GetMissionStates.
    /// </summary>
    public const int MISSION_COUNT = 8;
    public const int FREE_PLAY_LEVEL_COUNT = 3;
    public const int MINI_GAME_LEVEL_COUNT = 4;

    private const string NEW_FREE_LVL = "New Level In Free Play!";
    private const string NEW_MINI_LVL = "New Level In Mini Games!";

    private GUIMissionDatabase() { }
    private static GUIMissionDatabase s_instance = null;

    /// <summary>
    /// Array order is story order: the story window treats the first entry whose flag is unset as
    /// the only playable one.
    /// </summary>
    public GUIMission_ReachTheFinish[] GetMissions()
    {
        GUIMission_ReachTheFinish[] missions = new GUIMission_ReachTheFinish[MISSION_COUNT];

        // The first mission also sets IS_CHARACTER_SET, so finishing it records both that flag and
        // its own done flag.
        missions[0] = new GUIMission_ReachTheFinish("Flacht",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_CHARACTER_SET, true);
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
            },
            "First Try",
            "get used to the controls\nreach the finish line",
			"Free Play Menu Unlocked!\nNew Level In Free Play!");
		missions[0].XPReward = 175;
        // The z value works out to -87.5 + 175 = 87.5, giving a start point of (10.4, 49.32,
        // 87.5).
        missions[0].SetSpecificStartPosition(new Vector3(10.4f, 49.32f, -87.5f + 175.0f));
        
        
        
        // Turns the player 1 + 90 = 91 degrees about the vertical axis.
        missions[0].SetSpecificStartRotation(Quaternion.Euler(Vector3.up * (1 + 90)));
        missions[0].AddPrefabToLevel("Missions/FlachtBarricades");
        missions[0].ControlsToShow = GUIMyControls.MOVEMENT_ANIM;
        missions[0].StoryToPlay = "story_1";

        // A time-limited mission: it succeeds only if the finish is reached with a time of at most
        // 60 seconds.
        missions[1] = new GUIMission_MaxTime("Lausanne",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_1, true);
                // Picks the window that the main menu shows once the player returns from this
                // level.
                GUIMainMenu.Instance.SetComeBackWindowType(GUIWindowType.SKILLS);
            },
            "Swiss Race",
            "reach the finish in 60sec",
			"Skills Menu Unlocked!\nNew Level In Free Play!",
            60.0f);
        missions[1].ControlsToShow = GUIMyControls.MOVEMENT_ANIM;
        missions[1].XPReward = 225;

        // A score mission: it succeeds only if the finish is reached with a score of at least
        // 3000.
        missions[2] = new GUIMission_MinScore("Flacht",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_2, true);
                GUIMainMenu.Instance.SetComeBackWindowType(GUIWindowType.SHOP);
            },
            "Freestyle",
            "get 3000 points\nreach the finish line",
			"Items&Shop Menus Unlocked!",
            3000);
        missions[2].AddPrefabToLevel("Missions/FlachtRamps");
        missions[2].ControlsToShow = GUIMyControls.AIR_TRICK_ANIM;
        missions[2].XPReward = 250;


        // Uses the score threshold of 4 for the bowling level, so at least four pins must fall.
        missions[3] = new GUIMission_MinScore("Bowling",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_3, true);

            },
            "Bowling Lessons",
            "knock over at least 4 pins",
			"Mini Games Menu Unlocked\nNew Level In Mini Games!",
            4);
        missions[3].XPReward = 275;
        // Same time rule as the Lausanne mission, with a limit of 120 seconds.
        missions[4] = new GUIMission_MaxTime("San Francisco",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_4, true);

            },
            "Epic Road",
            "reach the finish in 120sec",
			"Global Ranking Unlocked\nNew Level In Free Play!",
            120);
        missions[4].XPReward = 300;
        missions[4].AddPrefabToLevel("Missions/SanFranciscoEarlyFinish");

        missions[5] = new GUIMission_MinScore("Flacht",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_5, true);

            },
            "Slide Work",
            "get 6000 points\nreach the finish line",
			string.Empty,
            6000);
        missions[5].XPReward = 325;
        missions[5].SetSpecificStartPosition(new Vector3(40.1f, 39.4f, 147.6f));
        missions[5].SetSpecificStartRotation(Quaternion.identity);
        missions[5].ControlsToShow = GUIMyControls.SLIDE_TRICK_ANIM;

        missions[6] = new GUIMission_MinScore("Darts",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_6, true);

            },
            "Let's dart",
            "make at least 20 points",
			NEW_MINI_LVL,
            20);
        missions[6].XPReward = 350;

        missions[7] = new GUIMission_MinScore("San Francisco",
            delegate()
            {
                Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_7, true);

            },
            "Grab it",
            "get 12000 points\nreach the finish line",
			NEW_FREE_LVL,
            12000);
        missions[7].XPReward = 375;
        // The z value works out to 392.5 + 38.0 = 430.5.
        missions[7].SetSpecificStartPosition(new Vector3(74.5f, 55.6f, 392.5f + 38.0f));
        missions[7].SetSpecificStartRotation(Quaternion.Euler(Vector3.up * -10));
        missions[7].AddPrefabToLevel("Missions/SanFranciscoRamps");
        missions[7].ControlsToShow = GUIMyControls.GRAB_ANIM;
        // Forces the trick interface for this level; BeforeLoadLevel applies this before the level
        // is loaded.
        missions[7].OverrideLvlType = GUILevelCreator.GUIType.TRICK;

        return missions;
    }

    /// <summary>
    /// Returns one flag per mission in the same order as GetMissions, so index i in both arrays
    /// refers to the same mission.
    /// </summary>
    public bool[] GetMissionStates()
    {
        bool[] missionStates = new bool[MISSION_COUNT];
        for (int i = 0; i < MISSION_COUNT; i++)
        {
            // Relies on IS_MISSION_DONE_0 through IS_MISSION_DONE_7 being consecutive enum values.
            // For example, i = 3 reads IS_MISSION_DONE_3.
            Database.Variable missionStateVar = Database.Variable.IS_MISSION_DONE_0 + i;
            missionStates[i] = Database.Instance.GetBool(missionStateVar);
        }

        return missionStates;
    }

    /// <summary>
    /// Lazily created single instance. The check is not locked, so it is meant to be used from one
    /// thread.
    /// </summary>
    public static GUIMissionDatabase Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GUIMissionDatabase();
            }

            return s_instance;
        }
    }

    public string[] GetFreePlayLevelNames()
    {
        return new string[]
        {
            "Flacht",
            "Lausanne",
            "San Francisco"
        };
    }

    /// <summary>
    /// Each free-play level is unlocked by a story mission: Flacht by mission 0, Lausanne by
    /// mission 1 and San Francisco by mission 4. The order matches GetFreePlayLevelNames.
    /// </summary>
    public bool[] GetFreePlayLevelStates()
    {
        return new bool[]
        {
            Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0),
            Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_1),
            Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_4),
        };
    }

    public string[] GetMiniGameLevelNames()
    {
        return new string[]
        {
            "Bowling",
            "Darts",
            "[SOON]Toss The Freeborder",
            "[SOON]Highest Jump"
        };
    }

    /// <summary>
    /// Bowling follows mission 3 and Darts follows mission 6. The two placeholder entries stay
    /// locked because their states are always false.
    /// </summary>
    public bool[] GetMiniGameLevelStates()
    {
        return new bool[]
        {
            Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_3),
            Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_6),
            false,
            false
        };
    }
}

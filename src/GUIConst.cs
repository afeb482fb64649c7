/*
 * Holds the layout numbers, resource paths, level names and style names that the GUI code shares,
 * all laid out for an 800 by 450 design screen. GUI_MATRIX scales these design coordinates to the
 * real screen size, and GUI_MATRIX_INV maps real screen positions back. Most Rect properties are
 * built on first access and kept in a static field, with a width of 0 meaning not built yet.
 * Texture, sound and skin getters call Resources.Load on every access, so each read performs a
 * fresh load call.
 */
using System.Collections.Generic;
using UnityEngine;

/** Constants for a single var, can not be eidted in the Editor. Use that for colors, rects etc. which mostly never change.
*/
public class GUIConst
{
	/// <summary>
	/// Design resolution: every rect below is in these units, and GUI_MATRIX stretches them to the
	/// real screen size.
	/// </summary>
	public const int SCREEN_WIDTH = 800; 
	public const int SCREEN_HEIGHT = 450;
	
	public const int PADDING = 10;
	
	public const int PADDING_SMALL = 5;
	
	public const int CONTROLS_LR_BTN_SIZE = 64;
	
	public const int CONTROLS_IMG_SIZE = 256;
	
	public const int BOX_HEADING_SIZE = 30;
	
	public const int ITEM_BOOST_LABEL_WIDTH = 140;
	
	public const int ITEM_BOOST_LABEL_HEIGHT = 50;
	
	public const int ITEM_ICON_BOX_SIZE = 70;
	
	public const int ITEM_ICON_SIZE = 64;
	
	public const int ITEM_ICON_BOX_PADDING = 3;
	
	public const int BTN_WIDTH = 165;

	public const int BTN_WIDTH_POPUP = 135;

	public const int MISSION_DESCR_WIDTH = 320;
	
	public const int ANIM_ICON_OFFSET = 10;

	public const int BTN_HEIGHT = 40;
	
	public const int CHECK_SIZE = 30;

	public const int SLIDER_SIZE = 40;

	public const int POPUP_HUGE_WIDTH = 600;
	
	public const int POPUP_HUGE_HEIGHT = 350;
	
	public const int POPUP_BIG_WIDTH = 300;
	
	public const int POPUP_BIG_HEIGHT = 200;

	public const int POPUP_SMALL_HEIGHT = 80;
	
	public const int SKILL_LABEL_WIDTH = 85;

	public const int LOADING_MSG_WIDTH = 200;

	public const int LOADING_MSG_HEIGHT = 80;
	
	public static GUISkin FBGUISkin
	{
		get
		{
			return Resources.Load("FBGUISkin") as GUISkin;
		}
	}
	
	public static Matrix4x4 GUI_MATRIX
	{
		get
		{
			// Per-axis scale from design to real pixels. For example, a 1600x900 screen gives (2,
			// 2) and a 1280x450 screen gives (1.6, 1), so the aspect ratio is not kept.
			Vector2 ratio = new Vector2((float)Screen.width / SCREEN_WIDTH, (float)Screen.height / SCREEN_HEIGHT);
			// Falls back to identity when the screen reports a near-zero size, which would
			// otherwise give a degenerate scale.
			if (ratio.magnitude > 0.01f)
			{
				return Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
			}
			return Matrix4x4.identity;
		}
	}
	
	public static Matrix4x4 GUI_MATRIX_INV
	{
		get
		{
			Vector2 ratio = new Vector2((float)Screen.width / SCREEN_WIDTH, (float)Screen.height / SCREEN_HEIGHT);
			if (ratio.magnitude > 0.01f)
			{
				// Reciprocal scale, so (2, 2) becomes (0.5, 0.5), turning real pixel positions
				// into design units.
				return Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1 / ratio.x, 1 / ratio.y , 1));
			}
			return Matrix4x4.identity;
		}
	}
	
	public static Color DISABLED_COLOR
	{
		get
		{
			// Returns a new opaque dark grey on each access.
			return new Color(0.2f, 0.2f, 0.2f, 1);
		}
	}
	
	/// <summary>
	/// Cache for MF_HEADING_TEX_RECT; a width of 0 means not built yet.
	/// </summary>
	private static Rect s_mfHeadingTexRect;
	public static Rect MF_HEADING_TEX_RECT
	{
		get 
		{ 
			if(s_mfHeadingTexRect.width == 0)
			{
				// Built on first access from the heading texture's pixel size, 10 units from the
				// top-left corner. The texture is loaded twice here, once per dimension.
				s_mfHeadingTexRect = new Rect(10, 10, GUIConst.Textures.MF_HEADING.width, GUIConst.Textures.MF_HEADING.height);
			}
			return s_mfHeadingTexRect; 
		}
	}
	
	private static Rect s_mfWindowTitleRect;
	public static Rect MF_WINDOW_TITLE_RECT
	{
		get 
		{ 
			if(s_mfWindowTitleRect.width == 0)
			{
				// x = (800 - 165) / 2 = 317.5 centres a BTN_WIDTH-wide title, 40 high like
				// BTN_HEIGHT and 10 from the top. Rects.LEVEL_PREVIEW is placed below its yMax of
				// 50.
				s_mfWindowTitleRect = new Rect(317.5f, 10, 165, 40);
			}
			return s_mfWindowTitleRect; 
		}
	}
	
	private static Rect s_mfPopupFullscreenRect;
	public static Rect MF_POPUP_FULLSCREEN_RECT
	{
		get 
		{ 
			if(s_mfPopupFullscreenRect.width == 0)
			{
				// A 20-unit margin on each side gives 760 x 410.
				s_mfPopupFullscreenRect = new Rect(20, 20, SCREEN_WIDTH - 40, SCREEN_HEIGHT - 40);
			}
			return s_mfPopupFullscreenRect; 
		}
	}
	
	private static Rect s_mfPopupHugeRect;
	public static Rect MF_POPUP_HUGE_RECT
	{
		get 
		{ 
			if(s_mfPopupHugeRect.width == 0)
			{
				// Centred: ((800 - 600) / 2, (450 - 350) / 2) = (100, 50).
				s_mfPopupHugeRect = new Rect((SCREEN_WIDTH - POPUP_HUGE_WIDTH) * 0.5f, (SCREEN_HEIGHT - POPUP_HUGE_HEIGHT) * 0.5f,
				                             POPUP_HUGE_WIDTH, POPUP_HUGE_HEIGHT);
			}
			return s_mfPopupHugeRect; 
		}
	}
	
	private static Rect s_mfPopupBigRect;
	public static Rect MF_POPUP_BIG_RECT
	{
		get 
		{ 
			if(s_mfPopupBigRect.width == 0)
			{
				// Centred at ((800 - 300) / 2, (450 - 200) / 2) = (250, 125).
				s_mfPopupBigRect = new Rect((SCREEN_WIDTH - POPUP_BIG_WIDTH) * 0.5f, (SCREEN_HEIGHT - POPUP_BIG_HEIGHT) * 0.5f,
				                            POPUP_BIG_WIDTH, POPUP_BIG_HEIGHT);
			}
			return s_mfPopupBigRect; 
		}
	}
	
	private static Rect s_mfPopupSmallRect;
	public static Rect MF_POPUP_SMALL_RECT
	{
		get 
		{ 
			if(s_mfPopupSmallRect.width == 0)
			{
				// Same width as the big popup but only 80 high, centred at (250, 185). GUIMessage
				// draws its boxes in this rect.
				s_mfPopupSmallRect = new Rect((SCREEN_WIDTH - POPUP_BIG_WIDTH) * 0.5f, (SCREEN_HEIGHT - POPUP_SMALL_HEIGHT) * 0.5f,
				                              POPUP_BIG_WIDTH, POPUP_SMALL_HEIGHT);
			}
			return s_mfPopupSmallRect; 
		}
	}	
	
	/// <summary>
	/// Not cached, because the result depends on which scene is loaded now.
	/// </summary>
	public static Rect MF_MUSIC_INFO_RECT
	{
		get
		{
			// Scene index 0 puts the box in the bottom-right corner (y 370 to 440); any other
			// scene puts it in the top-right corner (y 10 to 80).
			if(Application.loadedLevel == 0)
			{
				return new Rect(600, 370, 190, 70);
			}
			return new Rect(600, 10, 190, 70);
		}
	}
	
	/// <summary>
	/// Button sizes for message popups, taken from the outer class.
	/// </summary>
	public static class PopupMsgBox
	{
		public const int OFFSET = PADDING;
		/// <summary>
		/// Qualified with GUIConst because the bare name would refer to this constant itself and
		/// make a circular definition.
		/// </summary>
		public const int BTN_HEIGHT = GUIConst.BTN_HEIGHT;
		public const int BTN_WIDTH = BTN_WIDTH_POPUP;
	}

	/// <summary>
	/// Level name strings, matched by the switches below with exact, case-sensitive comparison.
	/// </summary>
	public static class Levels
	{
		public const string MENU = "Menu";
		public const string FLACHT = "Flacht";
		public const string LAUSANNE = "Lausanne";
		public const string MINI_GAME_BOWLING = "Bowling";
		public const string MINI_GAME_DARTS = "Darts";
		public const string SAN_FRANCISCO = "San Francisco";
		public const string STORY_1 = "story_1";
		
		/// <summary>
		/// Flacht gives TRICK, and Lausanne and San Francisco give RACE. Every other name,
		/// including MENU, the mini games, STORY_1, null or an unknown string, gives UNDEFINED.
		/// </summary>
		public static GUILevelCreator.GUIType GetDefaultType(string levelName)
		{
			switch(levelName)
			{
			case Levels.FLACHT:
				return GUILevelCreator.GUIType.TRICK;
			case Levels.LAUSANNE:
			case Levels.SAN_FRANCISCO:
				return GUILevelCreator.GUIType.RACE;
			default:
				return GUILevelCreator.GUIType.UNDEFINED;
			}
		}

		private static Dictionary<string, int> s_requiredMissionsPoints;
		private static Dictionary<string, int> s_currMissionsPoints;
		
		/// <summary>
		/// Only the three street levels have their own text; any other name gets the generic
		/// default line.
		/// </summary>
		public static string GetDescription(string levelName)
		{
			switch(levelName)
			{
			case Levels.FLACHT:
				return "Industrial area in german city Flacht. No residents, no rules, no police!";
			case Levels.LAUSANNE:
				return "Steep street through a swiss forest near the city Lausanne.";
			case Levels.SAN_FRANCISCO:
				return "Most epic and famous alrotiaing street in San Francisco, the city where alrotiaing was invented.";
			default:
				return "Fancy level from 'Alrotia The Game' =)";
			}
		}
	}
	
	/// <summary>
	/// Each getter loads from a Resources folder on every access and yields null if the asset is
	/// missing or is not a Texture2D.
	/// </summary>
	public static class Textures
	{
		public static Texture2D MF_HEADING_SHOP
		{
			get
			{
				return Resources.Load("Textures/Adds/NorlaTra") as Texture2D;
			}
		}
		
		public static Texture2D MF_HEADING
		{
			get
			{
				return Resources.Load("Textures/MadAlrotiaingText") as Texture2D;
			}
		}
		
		public static Texture2D MF_ICON_CHECK
		{
			get
			{
				return Resources.Load("Textures/IconCheck") as Texture2D;
			}
		}
		
		public static Texture2D MF_ICON_LOCK
		{
			get
			{
				return Resources.Load("Textures/IconLock") as Texture2D;
			}
		}
		
		public static Texture2D MF_ICON_STAR
		{
			get
			{
				return Resources.Load("Textures/IconStar") as Texture2D;
			}
		}
	}
	
	/// <summary>
	/// Loaded on each access like Textures, and null if a path doesn't resolve to an AudioClip.
	/// </summary>
	public static class Sounds
	{
		public static AudioClip BTN_CLICK
		{
			get
			{
				return Resources.Load("Sound/GUI/8000__audiouser1__FX_bloibb") as AudioClip;
			}
		}
		
		public static AudioClip BTN_OVER
		{
			get
			{
				return Resources.Load("Sound/GUI/26777__audiouser2__btn402") as AudioClip;
			}
		}
		
		public static AudioClip SCORE
		{
			get
			{
				// Reuses the hover clip instead of loading an asset of its own.
				return BTN_OVER;
			}
		}
		
		public static AudioClip SCORE_HARD
		{
			get
			{
				return Resources.Load("Sound/Misc/35748__audiouser3__CROWD_NOISE_IN_SMALL_VENUE_001") as AudioClip;
			}
		}
	}
	
	/// <summary>
	/// Each getter builds its rect once, stores it in its static field and returns the stored value
	/// afterwards. A width of 0 marks an empty cache.
	/// </summary>
	public static class Rects
	{
		
		private static Rect s_levelPreview;
		public static Rect LEVEL_PREVIEW
		{
			get 
			{ 
				Rect rect;
				if(s_levelPreview.width != 0)
				{
					rect = s_levelPreview;
				}
				else 
				{
					// x 305, width 300; y = MF_WINDOW_TITLE_RECT.yMax (10 + 40 = 50) plus PADDING,
					// which gives 60.
					rect = new Rect(305, GUIConst.MF_WINDOW_TITLE_RECT.yMax + PADDING, 300, 300);
					s_levelPreview = rect;
				}
				return rect; 
			}
		}
		
		private static Rect s_fullScreenOversized;
		public static Rect FULL_SCREEN_OVERSIZED
		{
			get 
			{ 
				Rect rect;
				if(s_fullScreenOversized.width != 0)
				{
					rect = s_fullScreenOversized;
				}
				else 
				{
					// Overshoots each edge by 2 units: 804 x 454 starting at (-2, -2).
					rect = new Rect(-2, -2, GUIConst.SCREEN_WIDTH + 4, GUIConst.SCREEN_HEIGHT + 4);
					s_fullScreenOversized = rect;
				}
				return rect; 
			}
		}
		
		private static Rect s_fullScreen;
		public static Rect FULL_SCREEN
		{
			get 
			{ 
				Rect rect;
				if(s_fullScreen.width != 0)
				{
					rect = s_fullScreen;
				}
				else 
				{
					rect = new Rect(0, 0, GUIConst.SCREEN_WIDTH, GUIConst.SCREEN_HEIGHT);
					s_fullScreen = rect;
				}
				return rect; 
			}
		}
		
		private static Rect s_loadingMsg;
		public static Rect LOADING_MSG
		{
			get 
			{ 
				Rect rect;
				if(s_loadingMsg.width != 0)
				{
					rect = s_loadingMsg;
				}
				else 
				{
					// Centred: ((800 - 200) / 2, (450 - 80) / 2) = (300, 185).
					rect = new Rect(300, 185, GUIConst.LOADING_MSG_WIDTH, GUIConst.LOADING_MSG_HEIGHT);
					s_loadingMsg = rect;
				}
				return rect; 
			}
		}
		
		private static Rect s_timer;
		public static Rect TIMER
		{
			get 
			{ 
				Rect rect;
				if(s_timer.width != 0)
				{
					rect = s_timer;
				}
				else 
				{
					// x = (800 - 135) / 2 = 332.5 centres a BTN_WIDTH_POPUP-wide box at the same
					// top and height as MF_WINDOW_TITLE_RECT.
					rect = new Rect(332.5f, 10, 135, 40);
					s_timer = rect;
				}
				return rect; 
			}
		}

		private static Rect s_score;
		public static Rect SCORE
		{
			get
			{
				Rect rect;
				if(s_score.width != 0)
				{
					rect = s_score;
				}
				else 
				{
					// Full-width band 40 high. TRICK_NAME sits directly below at 410 and ends on
					// the 450 bottom edge.
					rect = new Rect(0, 370, 800, 40);
					s_score = rect;
				}
				return rect; 
			}
		}
		
		private static Rect s_trickName;
		public static Rect TRICK_NAME
		{
			get
			{
				Rect rect;
				if(s_trickName.width != 0)
				{
					rect = s_trickName;
				}
				else 
				{
					rect = new Rect(0, 410, 800, 40);
					s_trickName = rect;
				}
				return rect; 
			}
		}
	}
	
	
	public static class ButtonNames
	{
		public const string CONTINUE = "Continue";
		public const string BACK_TO_MAIN_MENU = "Back to Main Menu";
		public const string BACK_TO_MENU = "Back to Menu";
		public const string RESTART_LEVEL = "Restart Level";
	}
	
	public static class Messages
	{
		public const string CHECK_INTERNET = "Please check your internet connection!";
	}


	/// <summary>
	/// Style names looked up in the GUI skin with GetStyle, as GUIDebug does with DEBUG, so each
	/// must match a style defined in the FBGUISkin asset.
	/// </summary>
	public static class Styles
	{
		public const string DEBUG = "Debug";

		public const string TRICK_SCORE_32_GREEN = "TrickScore32Green";
		public const string TRICK_SCORE_32_YELLOW = "TrickScore32Yellow";

		public const string LINK = "Link";

		public const string TIMER_RED = "TimerRed";
		public const string TIMER_YELLOW = "TimerYellow";
		public const string TIMER_FINISHED = "TimerFinished";
		public const string TIMER_TIME_OUT = "TimerTimeOut";
		public const string TIMER_TIME = "Timer";

		/// <summary>
		/// The constant's name differs from the skin style it refers to.
		/// </summary>
		public const string FRIEND_BOX = "TextMiddleLeft23Green";

		public const string SCORE_LEFT = "ScoreLeft";
		public const string SCORE_RIGHT = "ScoreRight";

		public const string INPUT_BOX_LABEL = "InputBoxLabel";

		public const string CONTROLS_KEY_DOWN_LABEL = "ControlsKeyDownLabel";
		public const string CONTROLS_KEY_LABEL = "ControlsKeyLabel";
		public const string CONTROLS_RL_BTN = "ControlsRLbtn";
		public const string CONTROLS_NAME_LABEL = "ControlsNameLabel";
		public const string CONTROLS_IMG_OVERLAY = "ControlsImgOverlay";

		public const string ITEM_DESCRIPTION = "ItemDescription";
		public const string ITEM_TOOLTIP = "ItemTooltip";

		public const string INVISIBLE = "Invisible";

		public const string TOUCH_CTRL_MODE = "TouchCtrlMode";
		public const string TILT_CTRL_MODE = "TiltCtrlMode";

		public const string LOADING_LEVEL = "LoadingLevel";

		public const string BLACK_SCREEN = "BlackScreen";

		public const string LEFT_SKILL_POINTS_BTN = "LeftSkillPointsBtn";
		public const string BOOST_SKILL_POINTS = "BoostSkillPoints";

		public const string LEVEL_AND_XP_INFO = "LevelAndXPInfo";

		public const string MONEY_INFO = "MoneyInfo";

		public const string MUSIC_INFO = "MusicInfo";
		public const string MUSIC_INFO_ERROR = "MusicInfoError";

		public const string BOX_WITH_RED_BIG_TEXT = "BoxWithRedBigText";
		public const string BOX_WITH_HEADING = "BoxWithHeading";

		public const string WINDOW_TITLE = "WindowTitle";

		public const string POPUP_HEAD = "PopupHead";
		public const string POPUP_HEAD_FAIL = "PopupHeadFail";

		public const string POPUP_TEXT = "PopupText";
		public const string POPUP_TEXT_FAIL = "PopupTextFail";
		public const string POPUP_TEXT_BIG = "PopupTextBig";
		public const string POPUP_TEXT_BIG_FAIL = "PopupTextBigFail";
		public const string MISSION_TEXT = "MissionText";
		public const string MISSION_TEXT_FAIL = "MissionTextFail";
	}
	
	public static class Tooltips
	{
		public const string HOVER_ITEM = "0";
	}
	
}

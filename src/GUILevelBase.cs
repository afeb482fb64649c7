/*
 * Shared controller for level scenes. Awake builds the level window, starts any pending mission
 * and shows its briefing, and opens control calibration once that briefing closes. Start
 * subscribes OnLevelEnd to the static s_onLevelEnd event, which EndLevel fires. Update tracks
 * frame rate for the low-FPS warning, handles R restarts and raises the game-over popup after
 * SetLevelFailed. OnGUI draws the window and pauses time while a popup is up. Static flags, the
 * mission and the prefab list outlive scene loads; they are reset in OnLevelWasLoaded and
 * LoadMainMenu.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class GUILevelBase : GUIBase
{
	// Minimum fps
	private const int MIN_FPS = 27;
	/// <summary>
	/// Seconds of continuous low frame rate before the warning starts to fade in.
	/// </summary>
	private const float MIN_FPS_TIME_BEFORE_MESSAGE = 3f;

	private bool m_isPaused = false;
	protected bool m_forcePause = false;
	/// <summary>
	/// Time since the last one-second window that beat MIN_FPS; each good window resets it to zero.
	/// </summary>
	private float m_minFPSTime;
	/// <summary>
	/// Frames and seconds counted in the current one-second window.
	/// </summary>
	private int m_FPSCounter;
	private float m_timePassed;

	/// <summary>
	/// Static so other code can read it through IsTrickDetectedLevel; every Awake refreshes it from
	/// isTrickLevel.
	/// </summary>
	protected static bool s_isTrickDetectedLevel = true;

	protected static bool s_isLevelFinished = false;
	protected GUIWindowLevel m_levelWindow;

	// Fail vars
	private static bool s_isLevelFailed = false;
	/// <summary>
	/// Null means the game-over popup shows no message line.
	/// </summary>
	private static string s_gameOverMessage = null;

	// Mission vars
	protected static GUIMissionBase s_levelMission = null;

	// Prefab vars
	protected static List<string> s_prefabs = new List<string>();

	// Highscores vars
	protected bool m_isNewRecord;

	// Events
	public static System.Action s_onLevelEnd;

	//***********************************************************************
	
	protected GUILevelBase()
	{ }
	
	//***********************************************************************

	protected abstract bool isTrickLevel
	{
		get;
	}

	protected abstract void OnLevelEnd();
	
	public GUIWindowLevel LevelWindow
	{
		get { return m_levelWindow; }
	}
	
	public static bool IsLevelFinished
	{
		get { return s_isLevelFinished; }
	}

	public static void SetLevelFailed(string gameOverMessage)
	{
		s_isLevelFailed = true;
		s_gameOverMessage = gameOverMessage;
	}

	public static bool IsLevelFailed
	{
		get { return s_isLevelFailed; }
	}
	
	public static bool IsTrickDetectedLevel
	{
		get { return s_isTrickDetectedLevel; }
	}
	
	public static GUIMissionBase LevelMission
	{
		set 
		{
			// Only warns when a mission is already set; the new value replaces the old one anyway.
			if (s_levelMission != null) Debug.LogWarning("GUILevelBase: Set LevelMission s_levelMission was not null!");
			s_levelMission = value; 
		}
	}

	public static void AddPrefabToLevel(string prefabPath)
	{
		s_prefabs.Add(prefabPath);
	}

	/// <summary>
	/// Stays true once any level has ended, since nothing here resets it, unlike s_isLevelFinished.
	/// </summary>
	private static bool s_wasAnyLevelEnded = false;
	public static bool WasAnyLevelEnded
	{
		get { return s_wasAnyLevelEnded; }
	}

	public static void EndLevel()
	{
		s_wasAnyLevelEnded = true;

		s_isLevelFinished = true;
		// Runs every subscribed OnLevelEnd; invoking an event with no subscribers throws, so
		// EndLevel needs a level whose Start has already run.
		s_onLevelEnd();
		if (s_levelMission != null)
		{
			s_levelMission.IsLevelFinished = true;
			s_levelMission.EndLevel();
		}
	}

	protected override void Awake()
	{
		base.Awake();

		// Find out level condition
		s_isTrickDetectedLevel = isTrickLevel;

		// Create level window
		m_levelWindow = new GUIWindowLevel(this);
		if (s_levelMission != null)
		{
			s_levelMission.StartLevel();
			// A restarted mission skips the briefing popup.
			if (!s_levelMission.IsRestarted)
			{
				// Calculate popup with margins
				Rect missionPopupRect = GUIConst.MF_POPUP_BIG_RECT;
				if (s_levelMission.ControlsToShow != null)
				{
					// Right-aligns the popup, leaving room for the controls image plus a 20 pixel
					// gap on its left; the image is shifted to the screen centre minus 10.
					missionPopupRect.x = GUIConst.SCREEN_WIDTH - missionPopupRect.width - s_levelMission.ControlsToShow.rect.width - 20;
					s_levelMission.ControlsToShow.mGUIMatrix.m03 = (GUIConst.SCREEN_WIDTH - s_levelMission.ControlsToShow.rect.width) * 0.5f - 10; //  -10 - corrected center
				}
				// Buils mission container
				GUIMyContainer missionContainer = new GUIMyContainer();
				missionContainer.Add(new GUIMyText(missionPopupRect, s_levelMission.Name, "PopupTextBig"));
				missionContainer.Add(new GUIMyText(missionPopupRect, s_levelMission.Description, "PopupText"));
				
				// Build popup
				GUIWindowPopup popup = new GUIWindowPopup(this, m_levelWindow, missionPopupRect, "MISSION", missionContainer, new string[]{"Continue"});
				// Make sure than calibration was setted
				if (s_levelMission.ControlsToShow != null)
				{
					popup.AddElement(s_levelMission.ControlsToShow);
				}
				
				// Set open and close delegates
				m_levelWindow.OnPopupClose += OnMissionPopupCloseOpenCalibrate;
			}
		}
		
		// When no popup is showing, calibration is offered immediately.
		if (!m_levelWindow.IsPopupDrawn)
		{
			OnMissionPopupCloseOpenCalibrate();
		}

		// Instatiate prefabs
		foreach(string prefabPath in s_prefabs)
		{
			// Prefabs queued with AddPrefabToLevel are spawned on every load, including restarts,
			// until LoadMainMenu clears the list.
			UtilityQuality.HandleQualityForGameObject((GameObject)Instantiate(Resources.Load(prefabPath)));
		}
	}

	protected virtual void Start()
	{
		AudioListener.volume = GUISettings.Volume;

		// GUILevelCreator calls OnLevelWasLoaded right after adding the component, which clears
		// this event, so subscribing here in Start keeps the handler.
		s_onLevelEnd += OnLevelEnd;
	}
	
	protected override void Update()
	{
		base.Update();

		// FPS measure thing
		m_FPSCounter++;
		m_timePassed += Time.deltaTime;
		m_minFPSTime += Time.deltaTime;
		// Once a second, a window with more than 27 frames resets the low-FPS timer, e.g. three
		// straight seconds at 20 fps bring m_minFPSTime to 3 and the warning appears.
		if (m_timePassed >= 1f)
		{
			if (m_FPSCounter > MIN_FPS)
			{
				m_minFPSTime = 0;
			}
			m_timePassed = 0;
			m_FPSCounter = 0;
		}
		
		// Handle restart by "R"
		if (m_levelWindow.IsEnabled && Input.GetKeyUp(KeyCode.R))
		{
			RestartLevel();
		}

		// Handle failure conditions
		if (IsLevelFailed && !m_levelWindow.IsPopupDrawn && !IsLoadingLevel)
		{
			GUIMyContainer failContainer = new GUIMyContainer();
			if (s_gameOverMessage != null)
			{
				failContainer.Add(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, s_gameOverMessage, "PopupTextBigFail"));
			}


			GUIWindowPopupFail failPopup = new GUIWindowPopupFail(this, m_levelWindow, GUIConst.MF_POPUP_BIG_RECT, "GAME OVER", failContainer, new string[]{"Back to Main Menu", "Restart Level"});
			// The game-over buttons lead back to the menu or restart the scene through
			// LoadMainMenu and RestartLevel.
			failPopup.AddOnButtonFunction("Back to Main Menu", new GUIMyButton.ButtonFunction(LoadMainMenu));
			failPopup.AddOnButtonFunction("Restart Level", new GUIMyButton.ButtonFunction(RestartLevel));
		}
		
		m_levelWindow.Update();
	}

	protected override void OnGUI()
	{
		base.OnGUI();
		if (IsLoadingLevel)
		{
			return;
		}
		
		// The warning shows only at non-zero quality and fades in over one second past the
		// threshold, e.g. at 3.5 seconds the alpha is 0.5.
		if (GUISettings.Quality != 0 && m_minFPSTime >= MIN_FPS_TIME_BEFORE_MESSAGE)
		{
			float alpha = Mathf.Min(1, m_minFPSTime - MIN_FPS_TIME_BEFORE_MESSAGE);
			GUI.color = new Color(1f, 1f, 1f, alpha);
			GUI.Label(new Rect(500f, 5f, 300f, 20f), "LOW FPS:", "LowFPS");
			GUI.Label(new Rect(500f, 25f, 300f, 20f), "Please try setting low quallity in Main Menu...", "LowFPS");
			GUI.color = Color.white;
		}

		m_levelWindow.Draw();

		// Any popup or m_forcePause pauses time, except the game-over popup of a failed level.
		if (m_forcePause || (m_levelWindow.IsPopupDrawn && !IsLevelFailed))
		{
			PauseGame();
		}
		else
		{
			ContinueGame();
		}
	}

	protected virtual void ShowHighscoreTable()
	{
		m_levelWindow.SetPopup(new GUIWindowHighscoresPopup(this, m_levelWindow, s_levelMission == null, getHighscoresTableName(), m_isNewRecord));
	}

	protected virtual void ShowLevelEndPopup(int levelXP, string levelSummary, int submitScore)
	{
		// Online profiles submit the score first and show the summary inside the server callback;
		// local profiles show it right away.
		if (!Database.IsLocalProfile)
		{
			// Show loading window
			GUIWindowPopup waitPopup = UtilityGUI.ShowWaitForServerPopup(this, m_levelWindow);
			// Send query
			WebDatabase.SubmitScore(this, 
			                        WebDatabase.CachedName, 
			                        WebDatabase.CachedPassword, 
			                        submitScore, 
			                        getHighscoresTableName(), 
			                        delegate(string serverAnswer)
			{
				// Close client waiting popup
				waitPopup.Close();
				
				string congratulation = string.Empty;
				// A null answer means no connection; "NEW RECORD" marks a record unless the score
				// is 0, and any other answer besides "OK" is a rejection. The summary popup
				// follows in every case.
				if (serverAnswer == null)
				{
					// No connection
					UtilityGUI.ShowErrorMessage("Could not submit highscores!\nPlease check your internet connection!");
				}
				else if (serverAnswer == "NEW RECORD")
				{
					if (submitScore != 0)
					{
						m_isNewRecord = true;
						congratulation += ">>> !!! NEW RECORD !!! <<<\n";
					}
				}
				else if (serverAnswer != "OK")
				{
					UtilityGUI.ShowErrorMessage("Could not submit highscores!\nRejected by server...\n" + serverAnswer);
				}
				
				showLevelEndPopup(levelXP, congratulation + levelSummary);
			});
		}
		else
		{
			showLevelEndPopup(levelXP, levelSummary);
		}
	}

	private void showLevelEndPopup(int levelXP, string levelSummary)
	{
		// Show level summary
		m_levelWindow.IsEnabled = false;
		// Disabling the level window also stops the R restart check in Update.
		m_levelWindow.SetPopup(new GUIWindowLevelEndPopup(
			this, 
			levelXP, 
			UtilityRPG.XPtoMoney(levelXP), 
			s_levelMission,
			levelSummary
			));
		// Set open and close delegates
		m_levelWindow.OnPopupClose += OnLevelEndPopupClose; 
	}
			 	
	private string getHighscoresTableName()
	{
		// Scene name followed by the class name with "GUI" and "Level" removed, e.g. GUIDartsLevel
		// yields the scene name plus "Darts".
		return Application.loadedLevelName + this.GetType().FullName.Replace("GUI", string.Empty).Replace("Level", string.Empty);
	}

	private void OnMissionPopupCloseOpenCalibrate()
	{
		m_levelWindow.OnPopupClose -= OnMissionPopupCloseOpenCalibrate;
		
		// Calibration is offered only when touch control mode is off.
		if (!Database.Instance.GetBool(Database.Variable.IS_TOUCH_CTRL_MODE))
		{
			m_levelWindow.SetPopup(new GUIWindowCalibratePopup(this));
		}
	}

	private void OnLevelEndPopupClose()
	{
		m_levelWindow.OnPopupClose -= OnLevelEndPopupClose;

		ShowHighscoreTable();
	}

	/// <summary>
	/// Public so GUILevelCreator can call it directly; it drops end handlers from the previous
	/// scene, resets the finish and fail state and restores normal time.
	/// </summary>
	public virtual void OnLevelWasLoaded(int level)
	{
		// Clear Level end event delegates
		s_onLevelEnd = null;

		s_isLevelFinished = false;
		s_isLevelFailed = false;
		s_gameOverMessage = null;

		Time.timeScale = 1f;

		UtilityGUI.GUISoundButtonOnLevelWasLoaded();
	}
	
	public void OnHighscoresRestartBtn()
	{
		RestartLevel();
	}
	
	public void OnHighscoresCloseBtn()
	{
		LoadMainMenu();
	}
	
	public void RestartLevel()
	{
		if (s_levelMission != null)
		{
			// The mission is told about the restart before the scene reloads.
			s_levelMission.RestartLevel();
		}
		 
		LoadLevel(Application.loadedLevelName);
	}
	
	public void LoadMainMenu()
	{
		// A completed mission with a story scene loads that scene instead of the menu; either way
		// the mission is handed to the main menu and cleared here.
		string levelToLoad = "Menu";
		if (s_levelMission != null) 
		{
			if (s_levelMission.IsComplete() && !string.IsNullOrEmpty (s_levelMission.StoryToPlay))
			{
				levelToLoad = s_levelMission.StoryToPlay;
			}

			GUIMainMenu.Instance.LastMission = s_levelMission;
			s_levelMission = null;
		}

		// Clear level specific prefabs
		s_prefabs.Clear();
		LoadLevel(levelToLoad);
	}
	
	public void PauseGame()
	{
		if (!m_isPaused)
		{
			// A tiny non-zero scale nearly freezes game time; m_isPaused makes this run only once
			// per pause, and ContinueGame restores 1.
			Time.timeScale = 0.00000001f;
			m_isPaused = true;
		}
	}
	
	public void ContinueGame()
	{
		if (m_isPaused)
		{
			Time.timeScale = 1f;
			m_isPaused = false;
		}
	}
}

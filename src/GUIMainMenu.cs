using System.Collections.Generic;
using UnityEngine;

public class GUIMainMenu : GUIBase
{
	static GUIMissionBase s_lastMission = null;

	GUIWindowBase m_currentWindow = null;
	Dictionary<GUIWindowType, GUIWindowBase> m_windows = new Dictionary<GUIWindowType, GUIWindowBase>();
	List<GUIWindowType> m_rebuildWindows = new List<GUIWindowType>();
    GUIWindowDressingRoom m_dressingRoomWindow
#if UNITY_EDITOR
		= null
#endif
		;
	bool m_isFirstCharLoading = true;

	static GUIWindowType s_currentWindowType = GUIWindowType.LOGIN;

	static GUIMainMenu s_instance = null;

	public static GUIMainMenu Instance
	{
		get { return s_instance; }
	}
	
	public GUIMissionBase LastMission
	{
		get { return s_lastMission; }
		set { s_lastMission = value; }
	}

	public static GUIWindowType CurrentWindowType
	{
		get { return s_currentWindowType; }
	}

	public GUIWindowBase GetWindow(GUIWindowType type)
	{
		return m_windows[type];
	}

	public void SetComeBackWindowType(GUIWindowType type)
	{
		s_currentWindowType = type;
	}

	public void SetNextWindow( GUIWindowType type)
	{
		if (m_windows.ContainsKey(GUIWindowType.LOGIN))
		{
			m_windows.Remove(GUIWindowType.LOGIN);

			s_currentWindowType = type;
			initWindows();
		}

		m_currentWindow = m_windows[type];
		s_currentWindowType = type;
	}

	// used to refresh the character in case e.g. hair is equipped
	public void RebuildWindow(GUIWindowType type)
	{
		m_rebuildWindows.Add(type);
	}

	// Use this for initialization
	protected virtual void Start()
	{
		MainMenuCamera.Instance.SetState(MainMenuCamera.State.STATE_LOADING);
		Time.timeScale = 1f;

		if (s_instance != null)
		{
			Debug.LogError("GUIMainMenu: Instance already set!");
		}
		s_instance = this;

		if (s_currentWindowType == GUIWindowType.LOGIN)
		{
			m_windows.Add(GUIWindowType.LOGIN, new GUIWindowLogin(this));
		}
		else
		{
			initWindows();
		}

		m_currentWindow = m_windows[s_currentWindowType];

		if ( s_lastMission != null )
		{
			GUIMyContainer missionGUI = new GUIMyContainer();
			if ( s_lastMission.IsComplete() )
			{
				missionGUI.Add(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, s_lastMission.Name, "PopupTextBig"));
				missionGUI.Add(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, s_lastMission.RewardDescription, "PopupText"));				
				Rect xpRect = new Rect(GUIConst.MF_POPUP_BIG_RECT);
				xpRect.yMax -= 60f;
				xpRect.yMin = xpRect.yMax - 40f;
				xpRect.xMin += 10f;
				xpRect.width = 82.5f;				
				missionGUI.Add(new GUIMyBox(xpRect, "+" + s_lastMission.XPReward + "XP", "LevelAndXPInfo"));
				Rect moneyRect = new Rect(xpRect);
				moneyRect.x = GUIConst.MF_POPUP_BIG_RECT.xMax - moneyRect.width - 10f;
				missionGUI.Add(new GUIMyBox(moneyRect, "+" + UtilityRPG.XPtoMoney(s_lastMission.XPReward) + "$", "MoneyInfo"));
				
				new GUIWindowPopup(this, m_currentWindow, GUIConst.MF_POPUP_BIG_RECT, "MISSION COMPLETED", missionGUI, new string[]{"Continue"} );
			}
			else
			{
				missionGUI.Add(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, s_lastMission.Name, "PopupTextBigFail"));
				new GUIWindowPopupFail(this, m_currentWindow, GUIConst.MF_POPUP_BIG_RECT, "MISSION FAILED", missionGUI, new string[]{"Continue"} );
			}

			s_lastMission = null;
		}

		MusicPlayer.Instance.Play();
	}

	void initWindows()
	{
		m_dressingRoomWindow = new GUIWindowDressingRoom(this);
		m_windows.Add(GUIWindowType.DRESSING_ROOM, m_dressingRoomWindow);

		m_windows.Add(GUIWindowType.MAIN, new GUIWindowMain(this));
		m_windows.Add(GUIWindowType.PLAY, new GUIWindowPlay(this));
		m_windows.Add(GUIWindowType.SETTINGS, new GUIWindowSettings(this));
		m_windows.Add(GUIWindowType.CONTROLS, new GUIWindowControls(this));
		m_windows.Add(GUIWindowType.CREDITS, new GUIWindowCredits(this));
		m_windows.Add(GUIWindowType.STORY, new GUIWindowStory(this));
		m_windows.Add(GUIWindowType.SKILLS, new GUIWindowSkills(this));
		m_windows.Add(GUIWindowType.SHOP, new GUIWindowShop(this));
		m_windows.Add(GUIWindowType.FREE_PLAY, new GUIWindowFreePlay(this));
		m_windows.Add(GUIWindowType.MINI_GAMES, new GUIWindowMiniGames(this));
		
		m_windows.Add(GUIWindowType.LEVELS, new GUIWindowLevelSelection(this));
		m_windows.Add(GUIWindowType.FTG_LEVELS, new GUIWindowFTGLevelSelection(this));

		if ( isGlobalRanking )
		{
			PlayerGlobalRank.LoadFromServer(this, delegate(string globalRank, string globalRespect) {
				
				Rect rankingRect = new Rect(GUIConst.MF_HEADING_TEX_RECT);
				rankingRect.y = rankingRect.yMax + 10f;
				rankingRect.height = 40f;								
				m_rankingGUI.Add(new GUIMyBox(rankingRect, "Global Ranking:\n" + globalRank + " with " + globalRespect + " respect points", "LevelAndXPInfo"));
				
				Rect nextButtonRect = new Rect(rankingRect);
				nextButtonRect.y = nextButtonRect.yMax + 5f;				
				m_rankingGUI.Add(new GUIMyButton(nextButtonRect, "More about Global Ranking", delegate() {
					m_currentWindow.SetPopup(new GUIWindowHighscoresPopup(this, m_currentWindow, false, WebDatabase.GlobalRankTableName, false));
				}));								
			});	
		}
	}

	void OnHighscoresCloseBtn()
	{
		if ( m_currentWindow.Popup != null)
		{
			m_currentWindow.Popup.Close();
		}
	}

	GUIMyContainer m_rankingGUI = new GUIMyContainer();
	
	bool isGlobalRanking
	{
		get {
			return !Database.IsLocalProfile && DatabaseHelper.IsGlobalRankingUnlocked && 
				(s_currentWindowType == GUIWindowType.MAIN || 
				 s_currentWindowType == GUIWindowType.PLAY || 
				 s_currentWindowType == GUIWindowType.FREE_PLAY || 
				 s_currentWindowType == GUIWindowType.LEVELS || 
				 s_currentWindowType == GUIWindowType.FTG_LEVELS ||
				 s_currentWindowType == GUIWindowType.MINI_GAMES); 
		}
	}

	// Update is called once per frame
	protected override void Update()
	{
		base.Update();

		if (m_rebuildWindows.Count > 0)
		{
			foreach (GUIWindowType windowType in m_rebuildWindows)
			{
				m_windows[windowType].Rebuild();
			}
			m_rebuildWindows.Clear();
		}

		// hacky because we want to update the character while not on the dressing room
        if (s_currentWindowType != GUIWindowType.LOGIN)
        {
            m_dressingRoomWindow.Update();
            if (m_isFirstCharLoading && m_dressingRoomWindow.IsCharacterLoaded)
			{
				MainMenuCamera.Instance.SetState(MainMenuCamera.State.STATE_DEFAULT);
                m_isFirstCharLoading = false;
			}
        }

		m_currentWindow.Update();

		if (!m_currentWindow.IsPopupDrawn && PlayerSkills.IsNextLevel)
		{
			GUIMyContainer nextLevelGUI = new GUIMyContainer();
			Rect xpRect = new Rect(GUIConst.MF_POPUP_BIG_RECT);
			xpRect.yMax -= 80;
			xpRect.yMin = xpRect.yMax - 40;
			xpRect.xMin = xpRect.xMin + 0.5f*(xpRect.width - 165f);
			xpRect.width = 165; 
			nextLevelGUI.Add(new GUIMyBox(xpRect, "LEVEL UP", "LevelAndXPInfo"));
		
			new GUIWindowPopup(this, m_currentWindow, GUIConst.MF_POPUP_BIG_RECT, "Congrats, you have\nreached the next level!", nextLevelGUI, new string[]{"Continue"} );

			PlayerSkills.IsNextLevel = false;
		}
	}

    protected override void OnGUI()
    {
		base.OnGUI();

		if ( s_currentWindowType == GUIWindowType.SHOP )
		{
			GUI.DrawTexture(GUIConst.MF_HEADING_TEX_RECT, GUIConst.Textures.MF_HEADING_SHOP, ScaleMode.ScaleToFit);
		}
		else
		{
			GUI.DrawTexture(GUIConst.MF_HEADING_TEX_RECT, GUIConst.Textures.MF_HEADING, ScaleMode.ScaleToFit, true);
		}		

		if ( isGlobalRanking )
		{
			m_rankingGUI.Draw(this);
		}
		
		m_currentWindow.Draw();

        // tooltip
        if (!string.IsNullOrEmpty(GUI.tooltip))
        {
            Color currentColor = GUI.color;

			string tooltipType = GUI.tooltip.Substring(0, 1);
			string tooltipContent = GUI.tooltip.Substring(1);

            switch (tooltipType)
            {
				case GUIConst.Tooltips.HOVER_ITEM:
				{
	                string[] parsedTooltipContent = tooltipContent.Split('|');
	                string itemId = parsedTooltipContent[0];
	                float itemIconX = float.Parse(parsedTooltipContent[1]);
	                float itemIconY = float.Parse(parsedTooltipContent[2]);
					
	                ItemDescription item = DatabaseHelper.GetItem(itemId);

	                Vector2 descriptionSize = GUI.skin.GetStyle("ItemTooltip").CalcSize(new GUIContent(item.Description));

	                float height = descriptionSize.y + item.Boosts.Length * 55;

	                float width = descriptionSize.x;
	                width = Mathf.Max(150, width);

	                GUI.color = item.TintColor;

	                Rect tooltipRect = new Rect(itemIconX, itemIconY - height, width, height);
                    GUI.Label(tooltipRect, item.Description, "ItemTooltip");

	                GUI.color = currentColor;

	                Rect boostRect = new Rect(tooltipRect);
	                boostRect.xMin = boostRect.xMin + 0.5f * (boostRect.width - GUIConst.ITEM_BOOST_LABEL_WIDTH);
	                boostRect.yMin += descriptionSize.y;
	                boostRect.width = GUIConst.ITEM_BOOST_LABEL_WIDTH;
	                boostRect.height = GUIConst.ITEM_BOOST_LABEL_HEIGHT;

	                for (int j = 0; j < item.Boosts.Length; ++j)
	                {
	                    GUI.Label(boostRect, item.Boosts[j].ToString(), "BoostSkillPoints");
	                    boostRect.y += 55;
	                }

                    break;
				}
				default:
				{
					GUI.Label(new Rect(10f, 40f, 200f, 100f), tooltipContent, "MusicInfoError");
					break;
				}
			}
        }
    }
}

/*
 * Shows a full-screen highscores popup with five tabs, plus buttons that send named messages to
 * the parent to restart the level or return to the menu. A local profile gets a login notice on
 * every tab. Otherwise a loading box is shown and then replaced by the tabs when the server's
 * answer arrives. Each tab is built by getTab from the player's score and rank and a '#'-separated
 * list of name and score pairs.
 */
using System;
using UnityEngine;

public class GUIWindowHighscoresPopup : GUIWindowPopupBase
{
	private GUIWindowBase m_parentWindow;
	private bool m_isRestartable;

	public GUIWindowHighscoresPopup(GUIBase parent, GUIWindowBase parentWindow,
			bool isRestartable, string tableName, bool isNewRecord)
		: base(parent)
	{
		m_parentWindow = parentWindow;
		m_isRestartable = isRestartable;
		//flag the top 40px so we can keep the player data head
		Rect tabRect = new Rect(GUIConst.MF_POPUP_FULLSCREEN_RECT);
		tabRect.yMin += 40;

		if (Database.IsLocalProfile)
		{
			GUIMyTabBox tabBox = new GUIMyTabBox(GUIConst.MF_POPUP_FULLSCREEN_RECT,
				new string[] { "Friends", "24h", "Week", "Month", "All Time" },
				new GUIMyElementBase[] {
					new GUIMyBox(tabRect, "Please login to see the highscores!", "BoxWithRedBigText"),
					new GUIMyBox(tabRect, "Please login to see the highscores!", "BoxWithRedBigText"),
					new GUIMyBox(tabRect, "Please login to see the highscores!", "BoxWithRedBigText"),
					new GUIMyBox(tabRect, "Please login to see the highscores!", "BoxWithRedBigText"),
					new GUIMyBox(tabRect, "Please login to see the highscores!", "BoxWithRedBigText")});
			AddElement(tabBox);
		}
		else
		{
			GUIMyBox loadingBox = new GUIMyBox(GUIConst.MF_POPUP_FULLSCREEN_RECT,
					"Loading highscores please wait!");
			AddElement(loadingBox);

			//get highscores from server
			WebDatabase.GetScore(parent, WebDatabase.CachedName, WebDatabase.CachedPassword, tableName, delegate(string serverAnswer)
				{
					// A null answer means no reply and is shown as a connection problem; any other
					// error answer is shown as it came.
					if (WebDatabase.ResultCodes.IsAnyError(serverAnswer))
					{
						if (serverAnswer == null)
						{
							loadingBox.text = "Could not load highscores!\nPlease check your internet connection!";
						}
						else
						{
							loadingBox.text = "Sorry!\nServer error!\n" + serverAnswer;
						}
						loadingBox.style = "BoxWithRedBigText";
					}
					else
					{
						GUIMyContainer[] panels = new GUIMyContainer[5];
						// The answer is expected as six ';'-separated parts: first the player's
						// scores and ranks, then one name/score list per tab. A mismatch is only
						// logged, and building continues.
						string[] dataParts = serverAnswer.Split(';');
						if (dataParts.Length != 5 + 1) Debug.LogError("GUIWindowHighscoresPopup: getTab: Format error in " + serverAnswer);
						string[] scoresAndRanks = dataParts[0].Split('#');
						if (scoresAndRanks.Length != 4 + 4 + 1)
							Debug.LogError("GUIWindowHighscoresPopup: getTab: Format error in " + dataParts[0] + " (" + serverAnswer + ")");
						for (int i = 0; i < 5; i++)
						{
							// Tabs 0 to 3 take score index i and rank index i+4 from the first
							// part. The All Time tab reuses score index 0 with rank index 8.
							panels[i] = getTab(tabRect, i == 4 ? scoresAndRanks[0] : scoresAndRanks[i], scoresAndRanks[i + 4], dataParts[i + 1], isNewRecord);
							if (i == 0)
							{
								//Manage Friends button, more on the right
								Rect friendsBtnRect = new Rect(tabRect);
								friendsBtnRect.yMin = friendsBtnRect.yMax - GUIConst.BTN_HEIGHT - 5;
								friendsBtnRect.xMin = friendsBtnRect.xMax - GUIConst.BTN_WIDTH - 5;
								friendsBtnRect.height = GUIConst.BTN_HEIGHT;//button height
								friendsBtnRect.width = GUIConst.BTN_WIDTH;//button width
								panels[i].Add(new GUIMyButton(friendsBtnRect, "Manage Friends",
									delegate // friends button
									{
										this.Close();
										UtilityGUI.ShowFriendsPopup(m_parent, m_parentWindow, isRestartable, tableName, isNewRecord);
									}));
								// An empty friends list adds a small square star at the button's
								// right edge, half the button's height.
								if (dataParts[1].Length == 0)
								{
									Rect starIconRect = new Rect(friendsBtnRect);
									starIconRect.height *= .5f;
									starIconRect.xMin = starIconRect.xMax - starIconRect.height;
									starIconRect.width = starIconRect.height;
									panels[i].Add(new GUIMyIcon(starIconRect, GUIConst.Textures.MF_ICON_STAR, true));
								}
							}
						}
						GUIMyTabBox tabBox = new GUIMyTabBox(GUIConst.MF_POPUP_FULLSCREEN_RECT,
							new string[] { "Friends", "24h", "Week", "Month", "All Time" },
							panels);
						// With no friends, the popup opens on the 24h tab instead of the empty
						// Friends tab.
						if (dataParts[1].Length == 0)
						{
							tabBox.mSelectedTab = 1;
						}
						ReplaceElement(loadingBox, tabBox);
					}
				});
		}

		//center bottom, clear from tabbox
		Rect restartRect = new Rect(GUIConst.MF_POPUP_FULLSCREEN_RECT);
		restartRect.yMin = restartRect.yMax - GUIConst.BTN_HEIGHT - 5;
		// Centers one button-width box on the popup's bottom edge, 5 pixels up.
		restartRect.xMin = restartRect.xMin + (restartRect.width - GUIConst.BTN_WIDTH) * .5f;
		restartRect.height = GUIConst.BTN_HEIGHT;//buttonheight
		restartRect.width = GUIConst.BTN_WIDTH;//button width
		if (isRestartable)
		{
			// With restart allowed, the menu button moves 85 pixels right and the restart button
			// sits 170 pixels left of it, so the pair spans the center.
			restartRect.x += 85;
			Rect restartMissionRect = new Rect(restartRect);
			restartMissionRect.x -= 170;

			AddElement(new GUIMyButton(restartMissionRect, "Restart Level",
				delegate // restart mission
				{
					m_parent.SendMessage("OnHighscoresRestartBtn");
				}));
		}

		AddElement(new GUIMyButton(restartRect, "Back to Main Menu",
			delegate // main menu
			{
				m_parent.SendMessage("OnHighscoresCloseBtn");
			}));
	}



	/// <summary>
	/// Static so every highscores popup sees the same frame number, letting one Return release
	/// close only once per frame.
	/// </summary>
	private static int s_keyPressedFrameNum = -1;

	public override void Update()
	{
		base.Update();
		// Return closes the popup only when no restart button is offered.
		if (!m_isRestartable)
		{
			bool returnPressed = Input.GetKeyUp(KeyCode.Return) && s_keyPressedFrameNum != Time.frameCount;
			if (returnPressed)
			{
				s_keyPressedFrameNum = Time.frameCount;
				m_parent.SendMessage("OnHighscoresCloseBtn");
				if (m_parent.audio != null)
					m_parent.audio.PlayOneShot(GUIConst.Sounds.BTN_CLICK);
			}
		}
	}

	/// <summary>
	/// Builds one tab: a 40-pixel rank line, then a box below it. The box's upper part holds two
	/// half-width text columns of names and scores, ending 50 pixels short of its bottom to leave
	/// room for the buttons.
	/// </summary>
	private GUIMyContainer getTab(Rect tabRect, string playerScore, string playerRank, string data, bool isNewRecord)
	{
		playerRank = UtilityGUI.FormatRank(playerRank);

		string[] parts;
		// An empty list gives no rows, because splitting an empty string would yield one empty
		// entry.
		if (data.Length > 0)
		{
			parts = data.Split('#');
		}
		else
		{
			parts = new string[] { };
		}

		GUIMyContainer retVal = new GUIMyContainer();

		Rect rectRank = new Rect(tabRect);
		rectRank.height = 40;
		string rankText = "Congrats! You are placed " + playerRank + " with " + playerScore + " points!";
		if (isNewRecord)
		{
			rankText = "!!!NEW RECORD!!! " + rankText;
			rankText += " !!!NEW RECORD!!!";
		}
		retVal.Add(new GUIMyBox(rectRank, rankText, "MoneyInfo"));

		Rect rectTitle = new Rect(tabRect);
		rectTitle.yMin = rectRank.yMax;
		retVal.Add(new GUIMyBox(rectTitle, string.Empty));

		Rect rectScore = new Rect(rectTitle);
		rectScore.width *= .5f;
		rectScore.height -= 50;
		Rect rectPoints = new Rect(rectScore);
		rectPoints.x += rectPoints.width;

		string rankStr = string.Empty;
		string scoreStr = string.Empty;
		// parts alternates name and score, and the player's own row is marked with arrows in both
		// columns. For example, "a#10#me#7" lists a, then ">>>>   me" with "7   <<<<".
		for (int i = 0; i < parts.Length; i += 2)
		{
			if (parts[i] == WebDatabase.CachedName) rankStr += ">>>>   ";
			rankStr += parts[i] + "\n";
			scoreStr += parts[i + 1];
			if (parts[i] == WebDatabase.CachedName) scoreStr += "   <<<<";
			scoreStr += "\n";
		}

		retVal.Add(new GUIMyText(rectScore, rankStr, "ScoreLeft"));
		retVal.Add(new GUIMyText(rectPoints, scoreStr, "ScoreRight"));

		return retVal;
	}
}

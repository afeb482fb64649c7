/*
 * Shows the player's friend list as a popup over a parent window. The list is built from a
 * '#'-separated name string, with an Unfriend button on each row and an Add Friend flow that
 * checks the name and calls the server. Each outcome of that flow opens a fresh friends popup
 * through UtilityGUI.ShowFriendsPopup. Continue closes this popup and brings back a highscores
 * popup built from the stored table name and flags. m_goBackToHighscores decides which of the two
 * follows a close.
 */
using System;
using System.Linq;
using UnityEngine;

public class GUIWindowFriendsPopup : GUIWindowPopupBtnActionBase {

	private GUIWindowBase m_parentWindow;
	private bool m_isHighscoresRestartable;
	private string m_highscoresTableName;
	private bool m_isHighscoresNewRecord;

	/// <summary>
	/// Add Friend clears this before closing, so Close does not reopen the highscores popup. Close
	/// also clears it after reopening, so the reopen happens once.
	/// </summary>
	private bool m_goBackToHighscores = true;

	public GUIWindowFriendsPopup(GUIBase parent, GUIWindowBase parentWindow, string friendNamesString
			, bool isHighscoresRestartable, string highscoresTableName, bool isHighscoresNewRecord)
		: base(parent, GUIConst.MF_POPUP_HUGE_RECT, new string[] { "Continue" })
	{
		m_parentWindow = parentWindow;
		m_isHighscoresRestartable = isHighscoresRestartable;
		m_highscoresTableName = highscoresTableName;
		m_isHighscoresNewRecord = isHighscoresNewRecord;
		m_parentWindow.SetPopup(this);

		AddElement(new GUIMyText(GUIConst.MF_POPUP_HUGE_RECT,
					 "Friends",
					 "PopupHead"));

		// If the friend list fails to load, only the error message and Continue are set up;
		// neither the list nor Add Friend is built.
		if (WebDatabase.ResultCodes.IsAnyError(friendNamesString))
		{
			UtilityGUI.ShowErrorMessage("Could not load friend list!\n"
										+ "Please check your internet connection!");
		}
		else
		{
			Rect friendsBoxRect = new Rect(GUIConst.MF_POPUP_HUGE_RECT);
			friendsBoxRect.xMin += 10;
			friendsBoxRect.xMax -= (GUIConst.BTN_WIDTH + 20);
			friendsBoxRect.yMin += 40; //40 is playerdatahead height
			friendsBoxRect.yMax -= 40 + 15; //40 is continue button height ( + 15 to clear from it)
			AddElement(new GUIMyBox(friendsBoxRect, string.Empty, "MusicInfo"));

			string[] friends;
			if (friendNamesString.Length > 0)
			{
				Rect innerRect = new Rect(friendsBoxRect);
				innerRect.xMin += 10;
				innerRect.xMax -= 10;
				innerRect.yMin += 10;
				innerRect.yMax -= 10;

				Rect containerRect = new Rect(innerRect);
				containerRect.xMax -= 10 + GUIConst.FBGUISkin.verticalScrollbar.fixedWidth;

				GUIMyContainer friendsContainer = new GUIMyContainer();

				// Each name becomes a 40-pixel row followed by a 5-pixel gap, so row k starts 45*k
				// pixels below the container top.
				friends = friendNamesString.Split('#');
				Rect friendRect = new Rect(containerRect);
				friendRect.height = 40;//row height
				for (int i = 0; i < friends.Length; i++)
				{
					GUIMyBox friendBox = new GUIMyBox(friendRect, friends[i], "TextMiddleLeft23Green");
					friendsContainer.Add(friendBox);

					Rect unfriendBtnRect = new Rect(friendRect);
					unfriendBtnRect.xMin = unfriendBtnRect.xMax - 135;
					// Declared before the constructor call so the click delegate can grey out and
					// disable its own button.
					GUIMyButton unfriendBtn = null;
					// A copy of the loop variable, so each Unfriend delegate removes its own row
					// rather than using the value i has after the loop.
					int localI = i;
					unfriendBtn = new GUIMyButton(unfriendBtnRect, "Unfriend", delegate
					{
						friendBox.color = Color.gray;
						unfriendBtn.isActive = false;
						unfriendBtn.color = Color.gray;
						WebDatabase.RemoveFriend(m_parent, WebDatabase.CachedName, friends[localI], WebDatabase.CachedPassword,
								delegate(string serverAnswer)
								{
									if (WebDatabase.ResultCodes.IsAnyError(serverAnswer))
									{
										UtilityGUI.ShowErrorMessage(
											"Could not remove friend please try later!");
									}
									else
									{
										// Gone from the list, so the name may be added again.
										friends[localI] = null;
									}
								});
					});
					friendsContainer.Add(unfriendBtn);

					friendRect.y += friendRect.height + 5;//space between rows
				}

				// The content ends 40 pixels below the position after the last row, which sizes
				// the scrolled area. For example, 3 names give top + 3*45 + 40 = top + 175.
				containerRect.yMax = friendRect.yMax;
				GUIMyScrollView friendsScrollView = new GUIMyScrollView(innerRect, containerRect);
				friendsScrollView.Add(friendsContainer);
				AddElement(friendsScrollView);
			}
			else
			{
				// An empty array keeps the duplicate check in the Add Friend flow working when
				// there are no friends.
				friends = new string[] { };
			}

			Rect addFriendRect = new Rect(friendsBoxRect);
			addFriendRect.xMin = addFriendRect.xMax + 5;
			addFriendRect.width = GUIConst.BTN_WIDTH;
			AddElement(new GUIMyButton(addFriendRect, "Add Friend",
				delegate // add friend button
				{
					m_goBackToHighscores = false;
					this.Close();
					GUIMyInputBox friendInputBox;
					GUIWindowPopup popup = UtilityGUI.ShowInputPopup(m_parent, m_parentWindow,
						"friend's name", "Add a friend", "Adding friends allows you to:\n"
						+ " -compete with friends for highscores\n -see the highscores of your friends",
						new string[] { "Add", "Back" }, out friendInputBox);
					popup.AddOnButtonFunction("Add",//Add button
						delegate // add friend
						{
							string friendName = friendInputBox.mInputText;
							if (friendName.Length == 0)
							{
								UtilityGUI.ShowErrorMessage("Please enter a valid name!");
								backToFriendsPopup();
								return;
							}
							else if (friends.Contains(friendName))
							{
								UtilityGUI.ShowErrorMessage("Friend is already in the list!");
								backToFriendsPopup();
								return;
							}
							else if (friendName == WebDatabase.CachedName)
							{
								UtilityGUI.ShowErrorMessage("You are always your friend,\nNEVER FORGET THIS!");
								backToFriendsPopup();
								return;
							}
							else
							{
								GUIWindowPopup waitPopup = UtilityGUI.ShowWaitForServerPopup(m_parent, m_parentWindow);
								WebDatabase.AddFriend(m_parent,
									WebDatabase.CachedName,
									friendName,
									WebDatabase.CachedPassword,
									delegate(string serverAnswer)
									{
										waitPopup.Close();

										// A "NOT FOUND" answer names the missing user. Any answer
										// other than "OK", including no answer, is reported as a
										// connection problem. Every case, success included, then
										// returns to the friends popup.
										if (serverAnswer != null && serverAnswer.Contains("NOT FOUND"))
										{
											UtilityGUI.ShowErrorMessage("User '" + friendName + "' not found!");
										}
										else if (serverAnswer == null || serverAnswer != "OK")
										{
											UtilityGUI.ShowErrorMessage(
												"Could not add friend!\nPlease check your internet connection!");
										}
										backToFriendsPopup();
									});
							}
						});
					popup.AddOnButtonFunction("Back",//Back button
						delegate
						{
							backToFriendsPopup();
						});
				}));
		}

		AddOnButtonFunction("Continue", Close);
	}



	public override void Close()
	{
		base.Close();
		if (m_goBackToHighscores)
		{
			m_parentWindow.SetPopup(new GUIWindowHighscoresPopup(
				m_parent, m_parentWindow,
				m_isHighscoresRestartable, m_highscoresTableName, m_isHighscoresNewRecord));
			m_goBackToHighscores = false;
		}
	}



	/// <summary>
	/// Shows a new friends popup with the same highscore table name and flags, so its Continue
	/// still returns to the same highscores view.
	/// </summary>
	private void backToFriendsPopup()
	{
		UtilityGUI.ShowFriendsPopup(m_parent, m_parentWindow, m_isHighscoresRestartable,
				m_highscoresTableName, m_isHighscoresNewRecord);
	}
}

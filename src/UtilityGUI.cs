/*
 * Static helpers for Unity's immediate-mode GUI: server-wait and input popups, buttons that play
 * hover and click sounds, stacked button rectangles, and formatting of times, ranks and user text.
 * The sound buttons share s_overRects, which maps each button Rect to whether the mouse was over
 * it on the last call. The over-sound therefore plays once per entry instead of every frame.
 * GUISoundButtonOnLevelWasLoaded empties that map.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public class UtilityGUI
{
    private const int MAX_LENGTH = 75;
    //=========================================================
    private static Dictionary<Rect, bool> s_overRects = new Dictionary<Rect, bool>();

	/// <summary>
	/// The wait popup stays open until the GetFriends callback fires. The callback closes it and
	/// opens the friends popup with the server answer.
	/// </summary>
	public static void ShowFriendsPopup(GUIBase parent, GUIWindowBase window, bool isRestartable, string tableName, bool isNewRecord) {
		GUIWindowPopup waitPopup = ShowWaitForServerPopup(parent, window);
		WebDatabase.GetFriends(parent, WebDatabase.CachedName, WebDatabase.CachedPassword, (serverAnswer) => {
			waitPopup.Close();
			new GUIWindowFriendsPopup(parent, window, serverAnswer, isRestartable, tableName, isNewRecord);
		});
	}

	public static GUIWindowPopup ShowInputPopup(GUIBase parent, GUIWindowBase parentWindow,
	                                     string inputLabel, string headText, string bottomText,
	                                     string[] buttons, out GUIMyInputBox inputBox) {
		GUIMyContainer content = new GUIMyContainer();
		// The input box sits 70 below the top of the large popup, is 40 high and is inset 10 on
		// each side. The text below it starts 10 lower and is the popup height minus 140 tall.
		Rect inputRect = GUIConst.MF_POPUP_HUGE_RECT;
		inputRect.yMin += 70;
		inputRect.height = 40;
		inputRect.x += 10;
		inputRect.width -= 20;
		inputBox = new GUIMyInputBox(inputRect, inputLabel);
		content.Add(inputBox);
		Rect bottomTextRect = new Rect(inputRect);
		bottomTextRect.y = bottomTextRect.yMax + 10;
		bottomTextRect.height = GUIConst.MF_POPUP_HUGE_RECT.height - 80 - 30 - 30;
		content.Add(new GUIMyText(bottomTextRect, bottomText, "MissionText"));
		return new GUIWindowPopup(parent, parentWindow, GUIConst.MF_POPUP_HUGE_RECT, headText, content, buttons);
	}

	/// <summary>
	/// It is built with no content and an empty button array, so the caller has to close it.
	/// </summary>
	public static GUIWindowPopup ShowWaitForServerPopup(GUIBase parent, GUIWindowBase parentWindow) {
		return new GUIWindowPopup(parent, parentWindow,
		                          GUIConst.MF_POPUP_SMALL_RECT,
		                          "Waiting for server answer...",
								  null,
		                          new string[0]);
	}

    public static bool IsMouseOverRect(Rect pRect)
    {
        // Ajust mouse position
        Vector3 tMousePos = Input.mousePosition;
        // Input.mousePosition counts y from the bottom of the screen, while GUI rects count from
        // the top, so y is flipped first. The inverse GUI matrix then maps the point into the
        // GUI's scaled coordinates.
        tMousePos.y = Screen.height - tMousePos.y;

        // Calculate the inverted matrix for scaling the GUI to your resolution
        tMousePos = GUIConst.GUI_MATRIX_INV * tMousePos;

        // Perform the hover test.
        if (pRect.Contains(tMousePos))
        {
            return true;
        }

        return false;
    }
    //=========================================================
    public static void GUISoundButtonOnLevelWasLoaded()
    {
        s_overRects.Clear();
    }
    //=========================================================
    public static bool GUISoundButton(Rect pRect, string pText, AudioSource pAudioSource)
    {
        return GUISoundButton(pRect, pText, pAudioSource, "Button");
    }
    //=========================================================
    public static bool GUISoundButton(Rect pRect, string pText, AudioSource pAudioSource, string pStyle)
    {
        // Toggle button states
        {
            if (pAudioSource != null)
            {
                if (IsMouseOverRect(pRect))
                {
                    // The sound plays only on the transition from not hovered (or never seen) to
                    // hovered. The flag is reset to false when the mouse leaves, so the next entry
                    // plays it again. With a null audio source no hover state is tracked.
                    if (!s_overRects.ContainsKey(pRect) || !s_overRects[pRect])
                    {
                        pAudioSource.PlayOneShot(GUIConst.Sounds.BTN_OVER, 0.15f);
                        s_overRects[pRect] = true;
                    }
                }
                else
                {
                    s_overRects[pRect] = false;
                }
            }
        }

        if (GUI.Button(pRect, pText, pStyle))
        {
            if (pAudioSource != null)
            {
                pAudioSource.PlayOneShot(GUIConst.Sounds.BTN_CLICK);
            }
            return true;
        }
        return false;
    }
    //=========================================================
    public static string GetTimeString(float pTime) {
        // Worked example: 75.25 seconds gives minutes 1, seconds 75 % 60 = 15 and centiseconds
        // 7525 % 100 = 25, formatted as "01:15:25". Each part is padded only to two digits.
        int minutes = (int)(pTime / 60);
        int seconds = (int)pTime % 60;
        int centi = (int)(pTime * 100) % 100;

        string minStr = minutes.ToString();
        if (minStr.Length == 1) minStr = "0" + minStr;

        string secStr = seconds.ToString();
        if (secStr.Length == 1) secStr = "0" + secStr;

        string centiStr = centi.ToString();
        if (centiStr.Length == 1) centiStr = "0" + centiStr;

        return minStr + ":" + secStr + ":" + centiStr;
    }

	public static Rect GetButtonRect(int buttonIndex) {
		return GetButtonRect(buttonIndex, 615f);
	}

	public static Rect GetButtonRect(int buttonIndex, float left) {
		return GetButtonRect(buttonIndex, left, 10f);
	}

	public static Rect GetButtonRect(int buttonIndex, float left, float top) {
		// Buttons are stacked 50 units apart. With the defaults, index 2 gives a rect at (615,
		// 110).
		return new Rect(left, top + buttonIndex * 50, GUIConst.BTN_WIDTH, GUIConst.BTN_HEIGHT);
	}

    public static string CleanUpString(string str)
    {
        // Removes every character except word characters, dot, @, underscore, *, +, $, <, > and -,
        // and space. The result is then cut to at most MAX_LENGTH (75) characters.
        string toRet = Regex.Replace(str, "[^\\w\\.@_*+$<>\\- ]", string.Empty);
        return toRet.Substring(0, Mathf.Min(MAX_LENGTH, toRet.Length));
    }

    public static void ShowErrorMessage(string error) {
        GameObject msgGO = new GameObject("MsgGO");
        GUIMessage msg = msgGO.AddComponent<GUIMessage>();
        msg.mText = error;
        msg.mStyle = "MusicInfoError";
    }
	
	public static string FormatRank(string playerRank) {
		// The input is a zero-based rank, so "0" becomes "1st". The switch compares the whole
		// incremented string, so only "1", "2" and "3" get their own suffixes. int.Parse throws on
		// non-numeric text.
		playerRank = (int.Parse(playerRank) + 1).ToString();
		switch(playerRank) {
		case "1":
			playerRank += "st";
			break;
		case "2":
			playerRank += "nd";
			break;
		case "3":
			playerRank += "rd";
			break;
		default:
			playerRank += "th";
			break;
		}
		return playerRank;
	}
}

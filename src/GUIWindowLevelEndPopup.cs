/*
 * Shows the level-end popup: XP and money boxes, a summary text, and a challenge box with its
 * result or "Freeplay". Continue just closes it. Update animates arrow markers in the summary
 * every 0.25 s of real time.
 */
using System;
using UnityEngine;

public class GUIWindowLevelEndPopup : GUIWindowPopupBtnActionBase
{
	private const float NEW_RECORD_ANIM_PERIOD = .25f;

	private GUIMyBox mSummaryBox;
	private float mNextNewRecordAnimTime;

	public GUIWindowLevelEndPopup(GUILevelBase parent, int levelXP, int levelMoney, GUIMissionBase mission, string levelSummary)
		: base(parent, GUIConst.MF_POPUP_HUGE_RECT, new string[] { "Continue" })
	{
		AddElement(new GUIMyText(GUIConst.MF_POPUP_HUGE_RECT, "You made it!", "PopupHead"));

		Rect rectXp = new Rect(GUIConst.MF_POPUP_HUGE_RECT);
		rectXp.yMin += 40;
		rectXp.height = GUIConst.BTN_HEIGHT;//button height
		// This offset makes the XP box and the money box, placed BTN_WIDTH + 5 to its right, form
		// a pair centered in the popup.
		rectXp.xMin += .5f * (rectXp.width - 5) - GUIConst.BTN_WIDTH;
		rectXp.width = GUIConst.BTN_WIDTH;//button width

		AddElement(new GUIMyBox(rectXp, "+" + levelXP + "XP", "LevelAndXPInfo"));


		Rect rectMoney = new Rect(rectXp);
		rectMoney.x += GUIConst.BTN_WIDTH + 5;
		AddElement(new GUIMyBox(rectMoney, levelMoney + "$", "MoneyInfo"));

		float buttonHeight = 40;
		float missionResultHeight = 30;
		float descBoxHeight = 60;
		// Reserves 40 + 30 + 60 + 5 = 135 pixels at the bottom for the challenge area and the
		// button; the summary fills the space above.
		float endOffsetY = buttonHeight + missionResultHeight + descBoxHeight + 5;

		Rect summaryRect = new Rect(GUIConst.MF_POPUP_HUGE_RECT);
		summaryRect.xMin += 10;
		summaryRect.xMax -= 10;
		summaryRect.yMin = rectMoney.yMax + 10;
		summaryRect.yMax = GUIConst.MF_POPUP_HUGE_RECT.yMax - endOffsetY;
		mSummaryBox = new GUIMyBox(summaryRect, levelSummary, "MissionText");
		AddElement(mSummaryBox);

		// the mission and desc text is kinda separate
		Rect missionRect = new Rect(GUIConst.MF_POPUP_HUGE_RECT);
		missionRect.xMin += 10;
		missionRect.xMax -= 10;
		missionRect.yMin = GUIConst.MF_POPUP_HUGE_RECT.yMax - endOffsetY;
		// The challenge box runs from 135 to 50 pixels above the popup bottom, making it 85 pixels
		// tall and ending 10 pixels above the 40-pixel button row.
		missionRect.height = (GUIConst.MF_POPUP_HUGE_RECT.yMax - buttonHeight - 10) - missionRect.yMin;
		AddElement(new GUIMyBox(missionRect, string.Empty));
		// success info desc
		if (mission != null)
		{
			AddElement(new GUIMyText(missionRect, "Challenge: " + mission.Name + "\n" + mission.Description, "MissionText"));
			// The result line then sits 75 pixels above the bottom and is 30 pixels tall, under
			// the challenge name and description.
			endOffsetY -= 60;
			Rect missionCompletedRect = new Rect(missionRect.xMin, GUIConst.MF_POPUP_HUGE_RECT.yMax - endOffsetY, missionRect.width, 30);
			if (mission.IsComplete())
			{
				AddElement(new GUIMyText(missionCompletedRect, "Completed!", "MissionText"));
			}
			else
			{
				AddElement(new GUIMyText(missionCompletedRect, "Failed!", "MissionTextFail"));
			}
		}
		else
		{
			AddElement(new GUIMyText(missionRect, "Freeplay", "MissionText"));
		}

		AddOnButtonFunction("Continue", delegate
			{
				this.Close();
			});
	}

	public override void Update()
	{
		base.Update();

		// mNextNewRecordAnimTime starts at 0, so the first step happens on the first Update.
		if (mNextNewRecordAnimTime < Time.realtimeSinceStartup)
		{
			// Each step moves the markers one stage: ">   " becomes ">>> ", then ">>  ", then ">
			// " again, with the "<" side mirrored. Text without these markers is left unchanged.
			if (mSummaryBox.text.Contains(">   "))
			{
				mSummaryBox.text = mSummaryBox.text.Replace(">   ", ">>> ");
				mSummaryBox.text = mSummaryBox.text.Replace("   <", " <<<");
			}
			else if (mSummaryBox.text.Contains(">>  "))
			{
				mSummaryBox.text = mSummaryBox.text.Replace(">>  ", ">   ");
				mSummaryBox.text = mSummaryBox.text.Replace("  <<", "   <");
			}
			else if (mSummaryBox.text.Contains(">>> "))
			{
				mSummaryBox.text = mSummaryBox.text.Replace(">>> ", ">>  ");
				mSummaryBox.text = mSummaryBox.text.Replace(" <<<", "  <<");
			}

			mNextNewRecordAnimTime = Time.realtimeSinceStartup + NEW_RECORD_ANIM_PERIOD;
		}
	}
}

// The level jobs (issue 5): each level scene loaded as the example loads it, driven through the
// text screen and the physics stand-in; then the rules behind them.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests
{
	// ---------------------------------------------------------------- helpers

	static void Play(string level) { TestSetup.Load(level); }
	static void Offline(int missionsDone) { TestSetup.Offline(missionsDone); }
	static void Do(string command) { TestSetup.Do(command); }
	static GUIControl Shown(string text) { return TextScreen.Find(text, false); }
	static bool Has(string text) { return TestSetup.Has(text); }
	static void Shows(params string[] texts) { TestSetup.Shows(texts); }
	static string Screen() { System.IO.StringWriter w = new System.IO.StringWriter(); TextScreen.Print(w); return w.ToString(); }
	/// <summary>
	/// Gives the first control drawn with that style, or null; the timer tests use it to tell which
	/// colour state the timer is in, since each state draws with its own style.
	/// </summary>
	static GUIControl Styled(string style) { return GUI.Controls.Find(c => c.Style == style); }
	static GameObject Rider() { return GameObject.FindWithTag("Player"); }
	/// <summary>
	/// The 0 is the value read when nothing has been stored yet.
	/// </summary>
	static float Money() { return Database.Instance.GetFloat(Database.Variable.MONEY, 0); }

	// ---------------------------------------------------------------- jobs

	[Fact]
	public void RaceLevelTimesTheRunPaysAtTheFinishAndRestarts()
	{
		Play("Lausanne");
		// the rider wears the saved character and the equipped items
		string[] parts = Array.ConvertAll(Rider().GetComponentInChildren<SkinnedMeshRenderer>().sharedMaterials, m => m.name.Replace(" (Instance)", ""));
		Assert.Contains("hair|female_hair-1_brown", parts);
		Assert.Contains("top|" + new PlayerInventory().TopEquipedItem, parts);
		Assert.StartsWith("00:00:", Styled("Timer").Text);
		Do("key UpArrow");
		Do("wait 5");
		Assert.StartsWith("00:05:", Styled("Timer").Text);
		Do("wait 6");
		// about 10.7 s of 60: 100 XP + 5 per second left, and the money for them
		string time = Styled("TimerFinished").Text;
		// The finish time reads as minutes, seconds and hundredths, so characters 3-4 give whole
		// seconds and 6-7 the hundredths: "00:10:70" gives 10 + 70/100 = 10.7.
		float finish = float.Parse(time.Substring(3, 2)) + float.Parse(time.Substring(6, 2)) / 100f;
		Assert.InRange(finish, 10f, 11.5f);
		// Traced for 10.7 s: 60 - 10.7 = 49.3, times 5 is 246.5, cut to 246, so 100 + 246 = 346
		// XP.
		int xp = 100 + (int)((60f - finish) * 5f);
		Shows("You made it!", "Time: " + time, "+" + xp + "XP", UtilityRPG.XPtoMoney(xp) + "$");
		Assert.Equal(UtilityRPG.XPtoMoney(xp), Money());
		// The rider is brought to a standstill at the finish line.
		Assert.Equal(Vector3.zero, Rider().rigidbody.velocity);

		Do("click Continue");
		Assert.True(Has("Friends") && Has("Back to Main Menu"));
		Do("click Restart Level");
		Do("wait 0.5");
		Assert.False(Has("You made it!"));
		Assert.Equal("Lausanne", Application.loadedLevelName);
		// The short time since load shows the scene was loaded again, not just the window closed.
		Assert.True(Time.timeSinceLevelLoad < 1f);
		Do("click Back to Menu");
		Do("wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TrickLevelScoresAddTheTimeBonusAtTheFinish()
	{
		Play("Flacht");
		Shows("SCORE: 0", "DROP IN!");
		// The trick timer counts down from 60, so right after load it already reads 59 and some
		// hundredths.
		Assert.StartsWith("00:59:", Styled("Timer").Text);
		// the rider's tricks report the running score as they land
		GUITrickLevel.ReportScore("400", "Air Spin");
		GUITrickLevel.ReportScore("1000", "Slide");
		Do("key UpArrow");
		Do("wait 2");
		Shows("SCORE: 1000", "Slide");
		Do("wait 11");
		// with about 49.4 s of 60 left the score gets a bonus of (rest / 60) * 5 times itself
		string time = Styled("TimerFinished").Text;
		float rest = float.Parse(time.Substring(3, 2)) + float.Parse(time.Substring(6, 2)) / 100f;
		// The summary is split on spaces, line breaks and ')' so the final score lands at index 1
		// and the time bonus at index 10.
		string[] summary = GUI.Controls.Find(c => c.Text.StartsWith("Score: ")).Text.Split(' ', '\n', ')');
		int bonus = int.Parse(summary[10]), score = int.Parse(summary[1]);
		// With 1000 points banked the bonus is rest/60 * 5 * 1000: for 49.4 s left that is
		// 4116.67, so 4116, and one either way allows for rounding of the shown time.
		Assert.InRange(bonus, (int)(rest / 60f * 5000f) - 1, (int)(rest / 60f * 5000f) + 1);
		Assert.Equal(1000 + bonus, score);
		// XP is 50 plus one per hundred points, rounded: a score of 5116 gives 51.16 + 0.5, cut to
		// 51, so +101XP.
		Shows("You made it!", "+" + (50 + (int)(score * 0.01f + 0.5f)) + "XP");
		// The best trick's own worth is its running score minus the one before: Slide's 1000 less
		// Air Spin's 400 gives 600.
		Assert.EndsWith("Best trick: Slide\nBy score: 600", GUI.Controls.Find(c => c.Text.StartsWith("Score: ")).Text);
	}

	[Fact]
	public void TrickLevelTimerTurnsYellowThenRedThenTimesOut()
	{
		Play("Flacht");
		Do("wait 30");
		// Half the time gone switches the timer to its yellow style.
		Assert.StartsWith("00:29:", Styled("TimerYellow").Text);
		Do("wait 15");
		// With under a quarter of the 60 s left the style turns red.
		Assert.StartsWith("00:14:", Styled("TimerRed").Text);
		Do("wait 15");
		Shows("GAME OVER", "Time Out!", "Restart Level", "Back to Main Menu");
		// Once the time is over the timer shows a negative reading in its time-out style.
		Assert.Equal("-00:00:01", Styled("TimerTimeOut").Text);
	}

	[Fact]
	public void BowlingThrowStartsTheCountdownAndScoresThePinsDown()
	{
		Play("Bowling");
		Do("key UpArrow");
		Do("wait 2.5");
		// Before the throw line is crossed there is no Skip button yet.
		Assert.False(Has("Skip"));
		Do("wait 1");
		// over the throw line the rider's body flies on into the pins, with no GAME OVER
		Shows("Skip");
		Assert.False(GUILevelBase.IsLevelFailed);
		Assert.NotNull(GameObject.FindWithTag("DeadPlayer"));
		Do("wait 7");
		// Nine pins at 20 XP each give the 180 XP.
		Shows("You made it!", "Score: 9 - Nice job!", "+180XP");
		Assert.False(Has("Skip"));
	}

	[Fact]
	public void DartsHitOnTheBoardScoresAndEndsTheLevelASecondLater()
	{
		Play("Darts");
		Do("key UpArrow");
		Do("wait 4");
		Assert.False(Has("You made it!"));
		Do("wait 1");
		// ridden into straight, the rider meets the bull's eye
		Shows("You made it!", "Score: 50 - GREAT! -> Bull's Eye <-", "+166XP");
		// the rider sticks in the board like a dart, and the board lets go of whatever comes later
		Rigidbody rider = Rider().rigidbody;
		Vector3 stuck = rider.position;
		Do("key UpArrow");
		// A second press no longer moves the rider: it is kinematic and stays where it stuck.
		Assert.True(rider.isKinematic && rider.position == stuck);
		// The first hit removes the board's StickySurface, so nothing that arrives later sticks.
		Assert.Null(GameObject.Find("Dartboard").GetComponent<StickySurface>());
	}

	[Fact]
	public void OffRoadSlowsTheRiderThenKillsItAndRRestarts()
	{
		Play("Lausanne");
		Do("key UpArrow");
		Do("wait 2");
		// over onto the off-road beside the road
		Rider().transform.position = new Vector3(10f, 30f, 20f);
		Do("wait 1");
		// A second on the off-road brings the speed down to between 1 and 3.
		Assert.InRange(Rider().rigidbody.velocity.magnitude, 1f, 3f);
		Assert.False(Has("GAME OVER"));
		Do("wait 2.5");
		Shows("GAME OVER", "You are dead!", "Back to Main Menu", "Restart Level");
		// The live rider tagged Player is gone; its body is tagged DeadPlayer instead.
		Assert.Null(Rider());

		// the body lies as a ragdoll, keeps the rider's speed, wears the dead face, and the world runs on
		GameObject body = GameObject.FindWithTag("DeadPlayer");
		Transform hips = PlayerAnimationHelper.GetHipsBone(body);
		Assert.InRange(hips.rigidbody.velocity.z, 1f, 3f);
		// (the saved config's default rider is the female one)
		Assert.True(Vector3.Distance(new Vector3(-0.09961449f, 0.08319351f, -0.1239214f), PlayerAnimationHelper.GetHeadBone(body).GetChild(0).localPosition) < 1e-4f);
		// The ragdoll's joints are wired: the hips' first child hangs on the hips' own rigidbody.
		Assert.Equal(hips.rigidbody, hips.GetChild(0).GetComponent<CharacterJoint>().connectedBody);
		float z = hips.position.z;
		Do("wait 2");
		Assert.Equal(1f, Time.timeScale);
		// With time running at normal speed the body keeps moving, more than a unit along z in 2
		// s.
		Assert.True(hips.position.z > z + 1f);

		Do("key R");
		Do("wait 0.5");
		Assert.NotNull(Rider());
		Assert.False(Has("GAME OVER"));
	}

	[Fact]
	public void DeadlySurfaceEndsTheRideAtOnce()
	{
		Play("Lausanne");
		// two contact steps in one frame: one death, one death sound
		Engine.Send("Abyss", "OnTriggerEnter", "Player");
		Do("send Abyss OnTriggerEnter Player");
		Shows("GAME OVER", "You are dead!");
		Assert.Single(Camera.mainCamera.audio.Played.FindAll(c => c.Contains("Ba_da_dum")));
		Do("click Back to Main Menu");
		Do("wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void FirstMissionShowsItsPopupsPlacesItsPrefabsAndPlaysTheStory()
	{
		Offline(0);
		// Keyboard control is chosen before Play, ahead of the controls tutorial shown after the
		// mission popup.
		Database.Instance.SetBool(Database.Variable.IS_TOUCH_CTRL_MODE, false);
		Do("click Play");
		Do("wait 0.5");
		// the first Play starts the tutorial mission, paused behind its popup with the controls tutorial
		Assert.Equal("Flacht", Application.loadedLevelName);
		Shows("MISSION", "First Try", "get used to the controls\nreach the finish line", "Movement");
		// A timeScale near zero means the level waits paused behind the popup.
		Assert.True(Time.timeScale < 1e-6f);
		Assert.NotNull(GameObject.Find("FlachtBarricades(Clone)"));
		Do("click Continue");
		Shows("Calibrate");
		Do("click Continue");
		Assert.Equal(1f, Time.timeScale);

		Do("key UpArrow");
		Do("wait 14");
		Shows("You made it!", "Challenge: First Try\nget used to the controls\nreach the finish line", "Completed!");
		Assert.True(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0));
		Do("click Continue");
		Do("click Back to Main Menu");
		Do("wait 0.5");
		// Finishing the first mission routes the way back to the menu through the story scene.
		Assert.Equal("story_1", Application.loadedLevelName);
	}

	[Fact]
	public void TimedMissionWonPaysOnceAndTheMenuTellsOfItAndTheLevelUp()
	{
		Offline(1);
		Do("click Play");
		Do("click Story");
		Do("click Swiss Race");
		Do("wait 0.5");
		Do("click Continue");
		Do("key UpArrow");
		Do("wait 12");
		Shows("Completed!");
		Assert.True(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_1));
		// The race's XP line reads "+NNNXP"; trimming '+', 'X' and 'P' leaves the number.
		int raceXP = int.Parse(GUI.Controls.Find(c => c.Style == "LevelAndXPInfo").Text.Trim('+', 'X', 'P'));
		// The money holds the race's XP in money plus the mission's 225 XP in money, each counted
		// once.
		Assert.Equal(UtilityRPG.XPtoMoney(raceXP) + UtilityRPG.XPtoMoney(225), Money());
		Do("click Continue");
		Do("click Back to Main Menu");
		Do("wait 0.5");
		Shows("MISSION COMPLETED", "Swiss Race", "Skills Menu Unlocked!\nNew Level In Free Play!", "+225XP");
		Do("click Continue");
		Shows("LEVEL UP");
		// Still the same sum after the LEVEL UP popup, so the mission reward is not paid a second
		// time.
		Assert.Equal(UtilityRPG.XPtoMoney(raceXP) + UtilityRPG.XPtoMoney(225), Money());
	}

	[Fact]
	public void MissionStartsAtItsPlaceAndFailsShortOfItsScore()
	{
		Offline(5);
		Do("click Play");
		Do("click Story");
		Do("click Slide Work");
		Do("wait 0.5");
		// A mission places the rider at its own start point and heading rather than the level's
		// usual one.
		Assert.Equal(new Vector3(40.1f, 39.4f, 147.6f), Rider().transform.position);
		Assert.Equal(0f, Rider().transform.eulerAngles.y);
		Do("click Continue");
		Do("key UpArrow");
		Do("wait 12");
		Shows("You made it!", "Failed!");
		Assert.False(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_5));
		Do("click Continue");
		Do("click Back to Main Menu");
		Do("wait 0.5");
		Shows("MISSION FAILED", "Slide Work");
	}

	[Fact]
	public void PreviewChoicesApplyInTheLevelAndAreClearedInTheMenu()
	{
		Offline(5);
		Do("click Play");
		Do("click Free Play");
		Do("click Levels");
		Do("click San Francisco");
		Do("click Trick");
		Do("click Continue");
		Do("wait 0.5");
		Assert.Equal("San Francisco", Application.loadedLevelName);
		// Choosing Trick in the preview gives the level the trick GUI.
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(GUITrickLevel)));
		Assert.True(Vector3.Distance(new Vector3(74.5f, 55.6f, 430.5f), Rider().transform.position) < 1e-3f);
		// The yaw is compared to 3 decimal places.
		Assert.Equal(350f, Rider().transform.eulerAngles.y, 3);
		Assert.NotNull(GameObject.Find("SanFranciscoRamps(Clone)"));

		Do("click Back to Menu");
		Do("wait 0.5");
		// Loading the level directly, with no preview choice, gives the default race GUI, another
		// start point and no ramps: the preview's choices did not outlive the menu.
		Engine.LoadLevelNow("San Francisco");
		Engine.Run(0.5f);
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(GUIRaceLevel)));
		Assert.Equal(new Vector3(74.5f, 70f, 0f), Rider().transform.position);
		Assert.Null(GameObject.Find("SanFranciscoRamps(Clone)"));
	}

	[Fact]
	public void StoryShowsItsBubblesInTurnThenLoadsTheMenu()
	{
		Play("story_1");
		Do("send Friend SpeechBubble");
		Shows("Hey, you made it down Flacht!", "Continue");
		Do("click Continue");
		Assert.False(Has("Hey, you made it down Flacht!"));
		Do("send Rider SpeechBubble");
		Shows("Answer 1:\nThanks, that was fun!\n\nAnswer 2:\nI nearly fell off...");
		// "#2" picks the second answer.
		Do("click #2");
		Do("send Friend SpeechBubble");
		Do("key Return");
		// the reply follows the answer chosen
		Do("send Rider SpeechBubble");
		// The rider's next bubble follows from answer 2.
		Shows("Next time I'll stay on the road.");
		Assert.Equal("story_1", Application.loadedLevelName);
		Do("click Continue");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	// ---------------------------------------------------------------- rules

	[Fact]
	public void RaceFinishedAfterItsTimePaysTheBaseXPOnly()
	{
		Play("Lausanne");
		// Idling 55 s before starting puts the finish past the 60 s, where the time bonus is
		// nothing rather than negative.
		Do("wait 55");
		Do("key UpArrow");
		Do("wait 11");
		Shows("You made it!", "+100XP");
	}

	[Theory]
	[InlineData(10, "Score: 10 - YOU ARE AWESOME!")]
	[InlineData(8, "Score: 8 - Nice job!")]
	[InlineData(5, "Score: 5 - Well done")]
	[InlineData(4, "Score: 4")]
	public void BowlingRemarkFollowsThePinsDown(int down, string summary)
	{
		Play("Bowling");
		UnityEngine.Object[] pins = UnityEngine.Object.FindObjectsOfType(typeof(BowlingPin));
		// Shifting a pin two units sideways is enough for it to count as down.
		for (int i = 0; i < down; i++) ((BowlingPin)pins[i]).transform.position += Vector3.right * 2f;
		// Sending the throw-line contact directly skips the run-up, and Skip then goes straight to
		// the result.
		Do("send ThrowLine OnTriggerEnter Player");
		Do("click Skip");
		// Each pin down is worth 20 XP.
		Shows(summary, "+" + down * 20 + "XP");
	}

	[Fact]
	public void AFinishedRiderCannotDieAndASuppressedDeathShowsNoMessage()
	{
		Play("Lausanne");
		Do("key UpArrow");
		Do("wait 11");
		Do("send Abyss OnTriggerEnter Player");
		// Once the finish is reached, contact with a deadly surface no longer kills.
		Assert.NotNull(Rider());
		Assert.False(Has("GAME OVER"));

		Play("Lausanne");
		GameObject.Find("Abyss").GetComponent<DeadlySurface>().IS_DEATH_MESSAGE_SUPPRESSED = true;
		Do("send Abyss OnTriggerEnter Player");
		// A suppressed death still leaves a body, but the level does not count as failed and no
		// message appears.
		Assert.NotNull(GameObject.FindWithTag("DeadPlayer"));
		Assert.False(GUILevelBase.IsLevelFailed);
		Assert.False(Has("GAME OVER"));
	}

	[Fact]
	public void MissionsSucceedByTheirRuleSetTheirFlagAndPayOnce()
	{
		TestSetup.Fresh();
		// Missions are picked by their place in the list: 1 is Swiss Race, 2 is Freestyle.
		GUIMission_ReachTheFinish[] missions = GUIMissionDatabase.Instance.GetMissions();
		// Swiss Race: the finish within 60 s, the limit included
		GUIMissionBase race = missions[1];
		race.IsLevelFinished = true;
		// Just over the limit fails and sets no flag.
		race.Time = 60.01f;
		race.EndLevel();
		Assert.False(race.IsComplete() || Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_1));
		// Exactly 60 s counts as within the limit.
		race.Time = 60f;
		race.EndLevel();
		Assert.True(race.IsComplete() && Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_1));
		Assert.Equal(UtilityRPG.XPtoMoney(225), Money());
		// Ending the level again after success pays nothing more.
		race.EndLevel();
		Assert.Equal(UtilityRPG.XPtoMoney(225), Money());

		// Freestyle: at least 3000 points, and the finish reached
		GUIMissionBase freestyle = missions[2];
		// Enough points without reaching the finish is not enough.
		freestyle.Score = 5000;
		freestyle.EndLevel();
		Assert.False(freestyle.IsComplete());
		freestyle.IsLevelFinished = true;
		// One point short of 3000 fails; 3000 itself passes.
		freestyle.Score = 2999;
		freestyle.EndLevel();
		Assert.False(freestyle.IsComplete() || Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_2));
		freestyle.Score = 3000;
		freestyle.EndLevel();
		Assert.True(freestyle.IsComplete() && Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_2));
	}
}

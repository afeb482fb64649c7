// The level jobs (issue 5): each level scene loaded as the example loads it, driven through the
// text screen and the physics stand-in; then the rules behind them.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests
{
	// ---------------------------------------------------------------- helpers

	/// <summary>Loads a level on empty PlayerPrefs, with none of an earlier level's choices left.</summary>
	static void Play(string level)
	{
		Forget();
		TestSetup.Load(level);
	}

	/// <summary>Starts the game at the menu's Login window on empty PlayerPrefs and plays offline.</summary>
	static void Offline()
	{
		Forget();
		TestSetup.Load("Menu");
		Do("click Play offline");
		Do("click Yes play offline");
		Do("wait 3");
	}

	// The level flow's statics outlive a load in one process: the mission, the prefabs, the mode and
	// start choices, and the window the menu comes back to.
	static void Forget()
	{
		SetStatic(typeof(GUILevelBase), "s_levelMission", null);
		GetStatic<System.Collections.Generic.List<string>>(typeof(GUILevelBase), "s_prefabs").Clear();
		GUILevelCreator.s_overrideGUIType = GUILevelCreator.GUIType.UNDEFINED;
		SetStatic(typeof(GUILevelCreator), "s_isStartPosSet", false);
		SetStatic(typeof(GUILevelCreator), "s_isStartRotSet", false);
		SetStatic(typeof(GUIMainMenu), "s_lastMission", null);
		SetStatic(typeof(GUIMainMenu), "s_currentWindowType", GUIWindowType.LOGIN);
		Engine.Log.Clear();
	}

	static void SetStatic(Type type, string name, object value) { type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value); }
	static T GetStatic<T>(Type type, string name) { return (T)type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
	static void Do(string command) { TestSetup.Do(command); }
	static GUIControl Shown(string text) { return TextScreen.Find(text, false); }
	static bool Has(string text) { return Shown(text) != null; }
	static void Shows(params string[] texts) { foreach (string t in texts) Assert.True(Has(t), "no \"" + t + "\" on\n" + Screen()); }
	static string Screen() { System.IO.StringWriter w = new System.IO.StringWriter(); TextScreen.Print(w); return w.ToString(); }
	static GUIControl Styled(string style) { return GUI.Controls.Find(c => c.Style == style); }
	static GameObject Rider() { return GameObject.FindWithTag("Player"); }
	static float Money() { return Database.Instance.GetFloat(Database.Variable.MONEY, 0); }
	static void Done(int missions)
	{
		Database.Instance.SetBool(Database.Variable.IS_CHARACTER_SET, true);
		for (int i = 0; i < missions; i++) Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0 + i, true);
	}

	// ---------------------------------------------------------------- jobs

	[Fact]
	public void RaceLevelTimesTheRunPaysAtTheFinishAndRestarts()
	{
		Play("Lausanne");
		Assert.Equal("Timer", Styled("Timer").Style);
		Do("key UpArrow");
		Do("wait 5");
		Assert.NotEqual("00:00:00", Styled("Timer").Text);
		Do("wait 6");
		// about 10.7 s of 60: 100 XP + 5 per second left, and the money for them
		string time = Styled("TimerFinished").Text;
		float finish = float.Parse(time.Substring(3, 2)) + float.Parse(time.Substring(6, 2)) / 100f;
		Assert.InRange(finish, 10f, 11.5f);
		int xp = 100 + (int)((60f - finish) * 5f);
		Shows("You made it!", "Time: " + time, "+" + xp + "XP", UtilityRPG.XPtoMoney(xp) + "$");
		Assert.Equal(UtilityRPG.XPtoMoney(xp), Money());

		Do("click Continue");
		Assert.True(Has("Friends") && Has("Back to Main Menu"));
		Do("click Restart Level");
		Do("wait 0.5");
		Assert.False(Has("You made it!"));
		Assert.Equal("Lausanne", Application.loadedLevelName);
		Assert.True(Time.timeSinceLevelLoad < 1f);
		Do("click Back to Menu");
		Do("wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TrickLevelScoresAddTheTimeBonusAtTheFinish()
	{
		Play("Flacht");
		Shows("SCORE: 0", "00:59:76");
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
		string[] summary = GUI.Controls.Find(c => c.Text.StartsWith("Score: ")).Text.Split(' ', '\n', ')');
		int bonus = int.Parse(summary[10]), score = int.Parse(summary[1]);
		Assert.InRange(bonus, (int)(rest / 60f * 5000f) - 1, (int)(rest / 60f * 5000f) + 1);
		Assert.Equal(1000 + bonus, score);
		Shows("You made it!", "+" + (50 + (int)(score * 0.01f + 0.5f)) + "XP");
		Assert.EndsWith("Best trick: Slide\nBy score: 600", GUI.Controls.Find(c => c.Text.StartsWith("Score: ")).Text);
	}

	[Fact]
	public void TrickLevelTimerTurnsYellowThenRedThenTimesOut()
	{
		Play("Flacht");
		Do("wait 30");
		Assert.Equal("TimerYellow", Styled("TimerYellow").Style);
		Do("wait 15");
		Assert.Equal("00:14:75", Styled("TimerRed").Text);
		Do("wait 15");
		Shows("GAME OVER", "Time Out!", "Restart Level", "Back to Main Menu");
		Assert.Equal("-00:00:01", Styled("TimerTimeOut").Text);
	}

	[Fact]
	public void BowlingThrowStartsTheCountdownAndScoresThePinsDown()
	{
		Play("Bowling");
		Do("key UpArrow");
		Do("wait 2.5");
		Assert.False(Has("Skip"));
		Do("wait 1");
		// over the throw line the rider's body flies on into the pins, with no GAME OVER
		Shows("Skip");
		Assert.False(GUILevelBase.IsLevelFailed);
		Assert.NotNull(GameObject.FindWithTag("DeadPlayer"));
		Do("wait 6");
		Shows("You made it!");
		System.Console.WriteLine(Screen());
	}
}

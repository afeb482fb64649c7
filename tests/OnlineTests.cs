// The online jobs, with the game server stand-in started on a free loopback port and every WWW
// request sent to it (UNITY_WWW_HOST), as the example's --online start does.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each [Fact], so every test gets its own server from the
/// constructor, and Dispose stops that server and clears the host variable once the test ends.
/// </summary>
public class OnlineTests : IDisposable
{
	/// <summary>
	/// The server that requests go to; Serve replaces it, and some tests dispose it partway through
	/// to act as a missing server.
	/// </summary>
	GameServer m_server;

	public OnlineTests() { Serve(MissionInfo()); }

	public void Dispose()
	{
		m_server.Dispose();
		// Clearing the variable stops later code from sending WWW requests to the port of a server
		// that is no longer running.
		Environment.SetEnvironmentVariable("UNITY_WWW_HOST", null);
	}

	/// <summary>
	/// Clone gives the caller its own copy of the array, so a test can change an entry without
	/// altering the array held by the loaded resource.
	/// </summary>
	static string[] MissionInfo() { return (string[])((StringHolder)Resources.Load("Missions/MissionInfo")).content.Clone(); }

	void Serve(string[] missionInfo)
	{
		// On the constructor's call the field is still null and this is skipped; a later call from
		// a test stops the first server before the second one takes its place.
		if (m_server != null) m_server.Dispose();
		m_server = new GameServer(missionInfo, 0);
		// The host is set only after the server exists, so requests made from here on reach the
		// new server.
		Environment.SetEnvironmentVariable("UNITY_WWW_HOST", m_server.Url);
	}

	static void Do(string command) { TestSetup.Do(command); }

	static GUIControl Shown(string text)
	{
		// List.Find returns the first control whose text contains the given text, or null when
		// none does; controls with null text are skipped.
		return GUI.Controls.Find(delegate(GUIControl c) { return c.Text != null && c.Text.Contains(text); });
	}
	/// <summary>Whether a message (UtilityGUI.ShowErrorMessage) tells the text; messages queue 3 s each.</summary>
	static bool Told(string text)
	{
		// Checks every GUIMessage object found in the scene by substring; returns false when none
		// matches.
		foreach (GUIMessage m in UnityEngine.Object.FindObjectsOfType(typeof(GUIMessage))) if (m.mText.Contains(text)) return true;
		return false;
	}

	/// <summary>
	/// On failure, newlines in the sought text are escaped and every current control is listed,
	/// showing what was on screen instead.
	/// </summary>
	static void AssertShown(string text) { Assert.True(Shown(text) != null, "not shown: " + text.Replace("\n", "\\n") + "\n" + string.Join("\n", GUI.Controls)); }

	/// <summary>A fresh menu with empty PlayerPrefs at the login window.</summary>
	static void Menu() { TestSetup.Load("Menu"); }

	static void Enter(string name, string password)
	{
		Do("type Name: " + name);
		Do("type Password: " + password);
	}

	static void SignUp(string name, string password)
	{
		Enter(name, password);
		Do("click Sign up");
		Do("click Create account");
		AssertShown("Main Menu");
	}

	static void Login(string name, string password)
	{
		// Login reloads the menu first and does not check the result, so callers assert the main
		// menu or the error they expect.
		Menu();
		Enter(name, password);
		Do("click Login");
	}

	[Fact]
	public void SignUpCreatesTheAccountAndOpensTheMainMenuOnTheOnlineProfile()
	{
		Menu();
		Enter("ann", "secret");
		Do("click Sign up");
		// The account window shows the name typed at the login window.
		AssertShown("Create account\nann");
		Do("type e-mail (optional) ann@mail.example");
		Do("click Create account");
		AssertShown("Main Menu");
		Assert.False(Database.IsLocalProfile);
		Assert.Equal("ann", WebDatabase.CachedName);
	}

	[Fact]
	public void SignUpRefusesATakenNameAndAnInvalidEmail()
	{
		Menu();
		SignUp("ann", "secret");
		Menu();
		Enter("ann", "other");
		Do("click Sign up");
		// The first SignUp registered the name, so signing up again with the same name is refused.
		AssertShown("'ann'\nis already registered");

		Do("click Ok");
		Enter("bob", "secret");
		Do("click Sign up");
		Do("type e-mail (optional) bob-at-mail");
		Do("click Create account");
		AssertShown("Please enter\na valid e-mail address!");
		Do("click Ok");
		// The account with the invalid address was never created, so logging in with it gives the
		// mismatch error.
		Login("bob", "secret");
		AssertShown("given\nname and password\ndo not match");
	}

	[Fact]
	public void ProgressIsUploadedOncePerFrameAndALaterLoginGetsItBack()
	{
		Menu();
		SignUp("ann", "secret");
		// Half a second lets the signup's own requests finish before progress changes.
		Engine.Run(0.5f);
		Database.Instance.SetFloat(Database.Variable.MONEY, 123f);
		Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
		// Two changes made in the same frame start only one upload worker.
		Assert.Equal(1, Workers());
		Engine.Run(0.5f);
		// After half a second the upload has finished and its worker object is gone.
		Assert.Equal(0, Workers());

		// Menu starts with empty PlayerPrefs, so the money and mission values checked next can
		// only have come back from the server.
		Login("ann", "secret");
		AssertShown("Main Menu");
		Assert.False(Database.IsLocalProfile);
		Assert.Equal(123f, Database.Instance.GetFloat(Database.Variable.MONEY, 0f));
		Assert.True(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0));
	}

	static int Workers()
	{
		int n = 0;
		// Workers are found by the name prefix of their scene objects.
		foreach (GameObject go in Engine.SceneObjects()) if (go.name.StartsWith("Worker Game Object")) n++;
		return n;
	}

	[Fact]
	public void LoginTellsAWrongPasswordAMissingServerAndACorruptedAnswer()
	{
		Menu();
		SignUp("ann", "secret");
		Engine.Run(0.5f);

		Login("ann", "wrong");
		AssertShown("Sorry, given\nname and password\ndo not match!");

		string[] otherSalt = MissionInfo();
		// The new server gets mission info whose entry at index 2 differs from the client's own
		// copy. A new account on it then logs in, and the client reports the answer as corrupted.
		otherSalt[2] += "-other";
		Serve(otherSalt);
		Menu();
		SignUp("ann", "secret");
		Engine.Run(0.5f);
		Login("ann", "secret");
		AssertShown("Sorry, server message got corrupted!");

		m_server.Dispose();
		// With the server stopped, the login request fails and the connection error is shown.
		Login("ann", "secret");
		AssertShown("Please check\nyour internet connection!");
	}

	[Fact]
	public void AFailedUploadSaysSo()
	{
		Menu();
		SignUp("ann", "secret");
		Engine.Run(0.5f);
		// The server is stopped only after the signup has settled, so it is the upload triggered
		// by the next change that fails.
		m_server.Dispose();
		Database.Instance.SetFloat(Database.Variable.MONEY, 5f);
		Engine.Run(0.5f);
		AssertShown("Could not save game progress!\nPlease check your internet connection!");
	}

	[Fact]
	public void GlobalRankingShowsRankAndRespectAndOpensItsHighscores()
	{
		Menu();
		SignUp("bob", "pw");
		// The second account gets 70 respect points and this one gets 50. That places this account
		// 2nd, and FormatRank shows that as "2nd".
		PlayerGlobalRank.Add(70);
		Engine.Run(0.5f);
		Menu();
		SignUp("ann", "secret");
		Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_4, true);
		PlayerGlobalRank.Add(50);
		Engine.Run(0.5f);

		Login("ann", "secret");
		AssertShown("Global Ranking:\n2nd with 50 respect points");
		Do("click More about Global Ranking");
		AssertShown("Congrats! You are placed 2nd with 50 points!");
		// ">>>>   " marks the logged-in player's own row.
		AssertShown(">>>>   ann");
		foreach (string tab in new string[] { "Friends", "24h", "Week", "Month", "All Time" }) AssertShown(tab);
	}

	[Fact]
	public void MusicStreamsEveryTrackOfThePlayListBeforeRepeatingOne()
	{
		Menu();
		// Runs long enough for three tracks of TrackSeconds each.
		Engine.Run(3 * GameServer.TrackSeconds);
		List<string> played = MusicPlayer.Instance.GetComponent<AudioSource>().Played;
		Assert.True(played.Count >= 3, string.Join(" ", played));
		List<string> tracks = new List<string>();
		// Each Tracks entry is a file and a title separated by '|'; the URL is built from the file
		// part.
		foreach (string t in GameServer.Tracks) tracks.Add(Urls.MUSIC_URL + t.Split('|')[0] + Urls.MUSIC_EXTENSION);
		tracks.Sort();
		List<string> first = played.GetRange(0, 3);
		first.Sort();
		// The three tracks played first, once sorted, must equal the whole sorted play list. This
		// means the list has three entries and none of them played twice.
		Assert.Equal(tracks, first);
		string now = Array.Find(GameServer.Tracks, delegate(string t) { return played[played.Count - 1].Contains(t.Split('|')[0]); });
		// The shown title is the title part of the last track played, with its "\n" escapes turned
		// into real line breaks.
		Assert.Equal("Music:\n" + now.Split('|')[1].Replace("\\n", "\n"), Shown("Music:").Text);
	}

	[Fact]
	public void MusicWithoutTheServerSaysThePlayListIsUnavailable()
	{
		// The server is stopped before the menu loads, so the play list request fails.
		m_server.Dispose();
		Menu();
		AssertShown("Music Player Error\nPlay list is unavailable!");
	}

	[Fact]
	public void PictureVideoPlayerShowsTheIntroLogosThenTheClipsAtItsFrameRate()
	{
		Menu();
		PictureVideoPlayer player = PictureVideoPlayer.Instance;
		Assert.Equal("alrotia_cube", player.GetCurrentPicture().name);
		// The first logo holds for about 1.7 s and the second for about 1.6 s before the next
		// picture.
		Engine.Run(1.7f);
		Assert.Equal("gglogo", player.GetCurrentPicture().name);
		Engine.Run(1.6f);
		Assert.Equal("hbfacelogo", player.GetCurrentPicture().name);
		Engine.Run(2f);
		const string clip = "http://media.example/GameVideos/RiderA1/";
		string picture = player.GetCurrentPicture().name;
		Assert.StartsWith(clip, picture);
		// 0.04 s is one frame at 25 frames a second, so the clip's frame number goes up by exactly
		// one.
		Engine.Run(0.04f);
		int n = int.Parse(picture.Substring(clip.Length).Replace(".jpg", ""));
		Assert.Equal(clip + (n + 1) + ".jpg", player.GetCurrentPicture().name);

		// without the server each clip fails in turn, and the player stops loading
		m_server.Dispose();
		Menu();
		player = PictureVideoPlayer.Instance;
		Engine.Run(1f);
		// Reads the private field by reflection; if the field were renamed, GetField would return
		// null and GetValue would throw.
		Assert.True((bool)typeof(PictureVideoPlayer).GetField("m_allClipsLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(player));
	}

	static string Submit(string name, string password, int score, string table)
	{
		string answer = null;
		WebDatabase.SubmitScore(UtilityWorkerBehaviour.GetWorker(), name, password, score, table, delegate(string a) { answer = a; });
		// Answer stays null if the callback has not run within the 0.1 s run.
		Engine.Run(0.1f);
		return answer;
	}

	static void ShowHighscores(string table, bool isRestartable, bool isNewRecord)
	{
		GUIWindowBase main = GUIMainMenu.Instance.GetWindow(GUIWindowType.MAIN);
		// Opens the popup directly over the main window, without going through the menu buttons;
		// the run then lets its requests answer.
		main.SetPopup(new GUIWindowHighscoresPopup(GUIMainMenu.Instance, main, isRestartable, table, isNewRecord));
		Engine.Run(0.1f);
	}

	[Fact]
	public void HighscoresPopupShowsRankScoreAndEachTabsListWithTheOwnRowMarked()
	{
		Menu();
		SignUp("bob", "pw");
		Submit("bob", "pw", 41000, "Level1Race");
		Submit("bob", "pw", 300, "Level1Trick");
		Menu();
		SignUp("ann", "secret");
		Submit("ann", "secret", 40000, "Level1Race");
		Submit("ann", "secret", 200, "Level1Trick");

		ShowHighscores("Level1Race", false, false);
		// In Level1Race, 40000 ranks above 41000, so the lower score comes first.
		AssertShown("Congrats! You are placed 1st with 40000 points!");
		AssertShown(">>>>   ann\nbob\n");
		AssertShown("40000   <<<<\n41000\n");
		ShowHighscores("Level1Trick", false, true);
		AssertShown("!!!NEW RECORD!!! Congrats! You are placed 2nd with 200 points! !!!NEW RECORD!!!");
		// In Level1Trick, 300 ranks above 200; passing true for isNewRecord adds the banner.
		AssertShown("bob\n>>>>   ann\n");
		Do("click Back to Main Menu");
		Assert.Null(Shown("Congrats!"));

		Menu();
		Do("click Play offline");
		Do("click Yes play offline");
		ShowHighscores("Level1Race", false, false);
		// A profile that plays offline is asked to log in instead of being shown a list.
		AssertShown("Please login to see the highscores!");
	}

	static void AddFriend(string name)
	{
		Do("click Add Friend");
		// An empty name skips typing, so Add is clicked with the field left empty.
		if (name.Length > 0) Do("type friend's name " + name);
		Do("click Add");
	}

	[Fact]
	public void FriendsPopupAddsAndRemovesFriendsAndTellsWhatItCannotAdd()
	{
		Menu();
		SignUp("bob", "pw");
		Menu();
		SignUp("ann", "secret");
		ShowHighscores(WebDatabase.GlobalRankTableName, false, false);
		Do("click Friends");
		Do("click Manage Friends");
		// Each pair is a name and the message it should give; null marks the add that succeeds,
		// whose message is not checked.
		string[,] tries = { { "", "Please enter a valid name!" }, { "ann", "You are always your friend" }, { "zed", "User 'zed' not found!" }, { "bob", null }, { "bob", "Friend is already in the list!" } };
		for (int i = 0; i < tries.GetLength(0); i++)
		{
			AddFriend(tries[i, 0]);
			if (tries[i, 1] != null) Assert.True(Told(tries[i, 1]), tries[i, 1]);
		}
		AssertShown("bob");
		Assert.False(Told("Could not add friend"));
		Do("click Unfriend");
		Do("click Continue");
		// Continue after unfriending returns to the highscores popup.
		AssertShown("Congrats!");
		Do("click Friends");
		Do("click Manage Friends");
		Assert.Null(Shown("bob"));
	}

	/// <summary>Signs "ann" up with the story's first five missions done, logs in again and races Lausanne from Free Play to its end (with the server down once the level is loaded).</summary>
	void RaceLausanneOnline(bool serverDown)
	{
		Menu();
		SignUp("ann", "secret");
		// Marks the first five story missions as done; the half-second run uploads that before
		// Login reloads the profile from the server.
		TestSetup.Done(5);
		Engine.Run(0.5f);
		Login("ann", "secret");
		foreach (string button in new string[] { "Play", "Free Play", "Levels", "Lausanne", "Race", "Continue" }) Do("click " + button);
		Do("wait 0.5");
		Assert.Equal("Lausanne", Application.loadedLevelName);
		// The server is stopped only after the level has loaded, so loading works but the requests
		// made at the level end fail.
		if (serverDown) m_server.Dispose();
		Do("key UpArrow");
		// Waits up to 80 × 0.25 = 20 s for the finish.
		for (int i = 0; i < 80 && Shown("You made it!") == null; i++) Do("wait 0.25");
		AssertShown("You made it!");
	}

	[Fact]
	public void LevelEndSubmitsScoreAndRespectAndMarksANewRecord()
	{
		RaceLausanneOnline(false);
		AssertShown("!!! NEW RECORD !!!");
		Do("click Continue");
		AssertShown("!!!NEW RECORD!!! Congrats! You are placed 1st with ");
		AssertShown("Restart Level");
		Do("click Back to Main Menu");
		Do("wait 1");
		int respect = (int)Database.Instance.GetFloat(Database.Variable.RESPECT, 0f);
		Assert.True(respect > 0);
		// The ranking shown on the main menu matches the respect value stored at the level end.
		AssertShown("Global Ranking:\n1st with " + respect + " respect points");
	}

	[Fact]
	public void LevelEndWithoutTheServerTellsTheErrorsAndStillShowsTheSummary()
	{
		RaceLausanneOnline(true);
		Assert.Null(Shown("NEW RECORD"));
		// the level end's popup pauses the game; the queued messages still show in turn, 3 s each
		foreach (string error in new string[] { "submit highscores!", "save game progress!", "update global ranking!" })
		{
			AssertShown("Could not " + error + "\nPlease check your internet connection!");
			// The messages are queued in this order, so each one is checked and then left to run
			// out its 3 s.
			Do("wait 3");
		}
		Do("click Continue");
		Do("click Back to Main Menu");
		Do("wait 1");
		// Dashes stand in for the rank and points when the ranking could not be updated.
		AssertShown("Global Ranking:\n- with - respect points");
	}
}

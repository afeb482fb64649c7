// Shared by the tests: the engine stand-in is one process-wide player, so tests run one at a time,
// each from a fresh scene and empty PlayerPrefs.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestSetup
{
	/// <summary>Clears the scene, input and PlayerPrefs (or keeps these, for the game's next start on them), and
	/// loads the named scene as the example does.</summary>
	public static void Load(string scene, bool keepPrefs = false)
	{
		Fresh(keepPrefs);
		Engine.LoadLevelNow(scene);
		Engine.Run(TextScreen.SettleTime);
	}

	public static void Fresh(bool keepPrefs = false)
	{
		Scenes.Register();
		Engine.Reset();
		Input.ResetAll();
		Screen.SetResolution(800, 450, false);
		if (!keepPrefs) PlayerPrefs.DeleteAll();
		Restart();
	}

	/// <summary>Starts the game anew on the PlayerPrefs as stored: forgets the game's statics that outlive a
	/// start in one process (the cached Database with its profile and OnSave, the settings read from it, the
	/// level-up flag, the debug overlay's expiry and log handler, the menu's window, a pending upload, and the
	/// level flow's mission, prefabs, mode and start choices).</summary>
	public static void Restart()
	{
		SetStatic(typeof(Database), "s_instance", null);
		Database.IsLocalProfile = true;
		SetStatic(typeof(GUISettings), "s_qualityLevel", (int)(Database.Instance.GetFloat(Database.Variable.QUALITY, DatabaseHelper.GetInitialQuality()) + 0.01f));
		SetStatic(typeof(GUISettings), "s_volume", Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME, 0.75f));
		SetStatic(typeof(GUISettings), "s_volumeMusic", Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME_MUSIC, 0.4f));
		PlayerSkills.IsNextLevel = false;
		SetStatic(typeof(GUIDebug), "s_isNoDebug", false);
		SetStatic(typeof(GUIMainMenu), "s_currentWindowType", GUIWindowType.LOGIN);
		SetStatic(typeof(DatabaseHelper), "s_isSaveWaitingForEndOfFrame", false);
		Application.RegisterLogCallback(null);
		SetStatic(typeof(GUILevelBase), "s_levelMission", null);
		((System.Collections.Generic.List<string>)typeof(GUILevelBase).GetField("s_prefabs", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Clear();
		GUILevelCreator.s_overrideGUIType = GUILevelCreator.GUIType.UNDEFINED;
		SetStatic(typeof(GUILevelCreator), "s_isStartPosSet", false);
		SetStatic(typeof(GUILevelCreator), "s_isStartRotSet", false);
		SetStatic(typeof(GUIMainMenu), "s_lastMission", null);
		Engine.Log.Clear();
	}

	/// <summary>Starts at the menu's Login window on empty PlayerPrefs and plays offline, with the first missions done.</summary>
	public static void Offline(int missionsDone)
	{
		Load("Menu");
		PlayOffline();
		if (missionsDone == 0) return;
		Done(missionsDone);
		Engine.LoadLevelNow("Menu");
		Do("wait 0.5");
	}

	/// <summary>Plays offline from the Login window, then lets the character walk in.</summary>
	public static void PlayOffline()
	{
		Do("click Play offline");
		Do("click Yes play offline");
		Do("wait 3");
	}

	/// <summary>The character is set and the first story missions are done.</summary>
	public static void Done(int missions)
	{
		Database.Instance.SetBool(Database.Variable.IS_CHARACTER_SET, true);
		for (int i = 0; i < missions; i++) Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0 + i, true);
	}

	public static bool Has(string text) { return TextScreen.Find(text, false) != null; }

	public static void Shows(params string[] texts)
	{
		foreach (string t in texts)
		{
			System.IO.StringWriter screen = new System.IO.StringWriter();
			TextScreen.Print(screen);
			Assert.True(Has(t), "no \"" + t + "\" on\n" + screen);
		}
	}

	static void SetStatic(System.Type type, string field, object value)
	{
		type.GetField(field, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, value);
	}

	/// <summary>Runs a text-screen command and fails the test if it could not be done.</summary>
	public static void Do(string command)
	{
		string error;
		TextScreen.Execute(command, out error);
		Assert.True(error == null, command + ": " + error);
	}
}

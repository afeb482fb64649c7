// Shared by the tests: the engine stand-in is one process-wide player, so tests run one at a time,
// each from a fresh scene and empty PlayerPrefs.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestSetup
{
	/// <summary>Clears the scene, input and PlayerPrefs, and loads the named scene as the example does.</summary>
	public static void Load(string scene)
	{
		Fresh();
		Engine.LoadLevelNow(scene);
		Engine.Run(TextScreen.SettleTime);
	}

	public static void Fresh()
	{
		Scenes.Register();
		Engine.Reset();
		Input.ResetAll();
		PlayerPrefs.DeleteAll();
		Restart();
	}

	/// <summary>Starts the game anew on the PlayerPrefs as stored: forgets the game's statics that outlive a
	/// start in one process (the cached Database with its profile and OnSave, the level-up flag, the debug
	/// overlay's expiry and log handler, the menu's window, a pending upload).</summary>
	public static void Restart()
	{
		SetStatic(typeof(Database), "m_instance", null);
		Database.IsLocalProfile = true;
		PlayerSkills.IsNextLevel = false;
		SetStatic(typeof(GUIDebug), "s_isNoDebug", false);
		SetStatic(typeof(GUIMainMenu), "s_currentWindowType", GUIWindowType.LOGIN);
		SetStatic(typeof(DatabaseHelper), "s_isSaveWaitingForEndOfFrame", false);
		Application.RegisterLogCallback(null);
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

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
	}

	/// <summary>Runs a text-screen command and fails the test if it could not be done.</summary>
	public static void Do(string command)
	{
		string error;
		TextScreen.Execute(command, out error);
		Assert.True(error == null, command + ": " + error);
	}
}

// The host's part: starts the stand-in player at the scene "Menu" and reads the text screen's
// commands from standard input (see README.md). With --online it first starts the game server
// stand-in on a free loopback port and points every WWW request at it (UNITY_WWW_HOST).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (Array.IndexOf(args, "--online") >= 0)
		{
			GameServer server = new GameServer(((StringHolder)Resources.Load("Missions/MissionInfo")).content, 0);
			Environment.SetEnvironmentVariable("UNITY_WWW_HOST", server.Url);
		}
		Scenes.Register();
		Engine.LoadLevelNow("Menu");
		Engine.Run(TextScreen.SettleTime);
		TextScreen.Run(Console.In, Console.Out);
		return 0;
	}
}

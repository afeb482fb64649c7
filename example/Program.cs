// The host's part: starts the stand-in player at the scene "Menu" and reads the text screen's
// commands from standard input (see README.md). With --online it first starts the game server
// stand-in on a loopback port (GAME_SERVER_PORT, else a free one), prints its address and points
// every WWW request at it (UNITY_WWW_HOST).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (Array.IndexOf(args, "--online") >= 0)
		{
			int port;
			int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out port);
			GameServer server = new GameServer(((StringHolder)Resources.Load("Missions/MissionInfo")).content, port);
			Environment.SetEnvironmentVariable("UNITY_WWW_HOST", server.Url);
			Console.WriteLine("game server stand-in: " + server.Url);
		}
		Scenes.Register();
		Engine.LoadLevelNow("Menu");
		Engine.Run(TextScreen.SettleTime);
		TextScreen.Run(Console.In, Console.Out);
		return 0;
	}
}

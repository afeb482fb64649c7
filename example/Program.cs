// The host's part: starts the stand-in player at the scene "Menu" and reads the text screen's
// commands from standard input (see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadLevelNow("Menu");
		Engine.Run(TextScreen.SettleTime);
		TextScreen.Run(Console.In, Console.Out);
		return 0;
	}
}

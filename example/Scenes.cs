// The scenes, written as code: each builds the objects its scene holds (names, tags, components and
// their field values), as the engine would load them from the scene file.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();

	/// <summary>Adds a scene; the first one added is build index 0.</summary>
	public static void Add(string name, Action build)
	{
		s_builders[name] = build;
		if (!Engine.LevelNames.Contains(name)) Engine.LevelNames.Add(name);
	}

	/// <summary>Sets the player up to build the scenes; index 0 is "Menu".</summary>
	public static void Register()
	{
		Engine.SceneBuilder = Build;
		if (s_builders.Count > 0) return;
		Add("Menu", MenuScene.Build);
		Add("Flacht", LevelScenes.Flacht);
		Add("Lausanne", LevelScenes.Lausanne);
		Add("San Francisco", LevelScenes.SanFrancisco);
		foreach (string level in LevelScenes.FTG_LEVELS) Add(level, LevelScenes.FTGLevel);
		Add("Bowling", LevelScenes.Bowling);
		Add("Darts", LevelScenes.Darts);
		Add("story_1", LevelScenes.Story1);
	}

	static void Build(string name)
	{
		Action build;
		if (!s_builders.TryGetValue(name, out build)) throw new ArgumentException("no scene \"" + name + "\"");
		build();
	}
}

using UnityEngine;

/// <summary>
/// Asset that holds a list of strings, loaded from Resources ("Missions/MissionInfo").
/// </summary>
public class StringHolder : ScriptableObject
{
	public string[] content;
}

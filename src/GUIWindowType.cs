/*
 * Fourteen GUI window identifiers as plain enum values, with no logic here.
 */
using UnityEngine;

public enum GUIWindowType
{
		LOGIN,
		MAIN,
		PLAY,
		SETTINGS,
		CONTROLS,
		CREDITS,
		STORY,
		FREE_PLAY,
		DRESSING_ROOM,
		SKILLS,
		SHOP,
		LEVELS,
		MINI_GAMES,
		FTG_LEVELS
}

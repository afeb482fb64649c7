/*
 * Lists the free-play FTG levels and which of them are unlocked, and opens a preview popup when
 * one is started.
 */
using UnityEngine;

public class GUIWindowFTGLevelSelection : GUIWindowLevelListBase
{
	public GUIWindowFTGLevelSelection(GUIBase parent) : base(parent, true, GUIWindowType.FREE_PLAY)
	{
		AddWindowTitle("FTG Levels");
	}
	
	protected override void GetLevelList(out string[] levelNames, out bool[] levelStates)
	{
		// Names and states are parallel arrays, so each state belongs to the name at the same
		// index.
		levelNames = new string[]
		{
			"City of Darkness",
			"Big Park",
			"Alrotia City",
			"Stairway Street",
			"Mega Park",
			"Petit Park",
			"Crazy Hills",
			"The Loop",
			"The Peak",
			"Crazy Road",
			"The Mountain"
		};
		
		// The first three are always open; the rest need a stored player level above a threshold,
		// e.g. a stored 8 passes 7.9999 and opens the fourth and fifth.
		levelStates = new bool[]
		{
	        true,
	        true,
	        true,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 7.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 7.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 9.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 9.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 9.9999f,
	        Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 11.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 11.9999f,
			Database.Instance.GetFloat(Database.Variable.LEVEL, 0f) > 14.9999f
		};
	}	
	
	protected override void OnStartButtonClick(string levelName)
	{
		GUIWindowLevelPreviewPopup popup = new GUIWindowLevelPreviewPopup(m_parent, levelName);		
		SetPopup(popup);
	}
}

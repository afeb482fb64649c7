/*
 * Builds the Free Play menu, whose buttons switch the main menu to the levels, mini games or FTG
 * levels windows, or back to Play.
 */
using UnityEngine;

public class GUIWindowFreePlay : GUIWindowBase
{			
	public GUIWindowFreePlay(GUIBase parent) : base(parent)
	{ 
		Rebuild();
	}
	
	public override void Rebuild ()
	{
		// Elements are cleared and re-added, so lock states are read again each time the window is
		// rebuilt.
		base.Rebuild();

		ClearElements();

		AddWindowTitle("Free Play");

		AddButtonWithLockIcon(new GUIMyButton(GetNextButtonRect(), "Levels", OnLevelsButtonClick), 
		                      DatabaseHelper.IsFreePlayUnlocked);
		// Lock conditions come from DatabaseHelper: free play for levels, mini games unlocked, and
		// FTG levels once the story is done.
		AddUnlockableButton(GetNextButtonRect(), "Mini Games", OnMiniGamesButtonClick, DatabaseHelper.IsMiniGamesUnlocked, Database.Variable.IS_MINI_GAMES_VISITED, GUIWindowType.FREE_PLAY);
		AddUnlockableButton(GetNextButtonRect(), "Alrotia The Game\nLevels", OnFTGLevelsButtonClick, DatabaseHelper.IsStoryDone, Database.Variable.IS_FTG_LEVEL_VISITED, GUIWindowType.FREE_PLAY);				
		AddElement(new GUIMyButton(GetNextButtonRect(), "Back", OnBackButtonClick));
	}
	
	public override void Draw ()
	{
		base.Draw ();
	}
	
	private void OnLevelsButtonClick()
	{
		GUIMainMenu.Instance.SetNextWindow(GUIWindowType.LEVELS);
	}

	private void OnMiniGamesButtonClick()
	{
		GUIMainMenu.Instance.SetNextWindow(GUIWindowType.MINI_GAMES);
	}

	private void OnFTGLevelsButtonClick()
	{
		GUIMainMenu.Instance.SetNextWindow(GUIWindowType.FTG_LEVELS);
	}

	private void OnBackButtonClick()
	{
		GUIMainMenu.Instance.SetNextWindow(GUIWindowType.PLAY);
	}	
}

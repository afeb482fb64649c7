/*
 * Builds the in-level window: a small left menu whose Restart Level and Back to Menu buttons call
 * the level. Player input is drawn only while no popup is shown.
 */
using UnityEngine;

public class GUIWindowLevel : GUIWindowBase
{
	public GUIWindowLevel(GUILevelBase parent)
		: base(parent)
	{
		PlayerInput.Create();

		float y = 5;
		//left menu bg
		AddElement(new GUIMyBox(new Rect(5, y, 110, 100), string.Empty));
		y += 5;
		//Reset button
		AddElement(new GUIMyButton(new Rect(10, y, 100, 40), "Restart Level", delegate()
			{
				parent.RestartLevel();
			}));
		y += 50;
		//Quit button
		AddElement(new GUIMyButton(new Rect(10, y, 100, 40), "Back to Menu", delegate()
			{
				parent.LoadMainMenu();
			}));
	}

	public override void Draw()
	{
		base.Draw();

		if (!IsPopupDrawn)
		{
			PlayerInput.Draw();
		}
	}
}

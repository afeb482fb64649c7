/*
 * Builds a Controls screen with a title, a Back button to the main window and the controls
 * display.
 */
using UnityEngine;

public class GUIWindowControls : GUIWindowBase
{
	public GUIWindowControls(GUIBase parent) : base(parent)
	{
		AddWindowTitle("Controls");

		GUIMyButton mainButton = new GUIMyButton(GetNextButtonRect(), "Back", delegate {
			OnBackButtonClick(GUIWindowType.MAIN);
		});

		AddElement(mainButton);

		AddElement(new GUIMyControls());
	}
}

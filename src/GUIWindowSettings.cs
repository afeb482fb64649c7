/*
 * Settings window with a Graphics box (fullscreen toggle and a Low/Medium/High quality choice),
 * General and Music volume sliders, and a Back button to the main window. Layout is computed top
 * to bottom, each box starting 10 pixels below the one above. A quality change is stored and the
 * menu level reloaded; slider changes are written straight to GUISettings.
 */
using UnityEngine;

public class GUIWindowSettings : GUIWindowBase
{
    public GUIWindowSettings(GUIBase parent)
        : base(parent)
    {
        AddWindowTitle("Settings");
        Rect boxRect = UtilityGUI.GetButtonRect(0);
        // The box starts 120 pixels tall (a 30-pixel heading plus 90) and later grows by 45. It
        // then ends at yMin+165, exactly where the third quality option ends (yMin+135, 30 tall).
        boxRect.yMax = boxRect.yMin + 30 + 90;
        GUIMyBox graphicsBox = new GUIMyBox(boxRect, "Graphics", "BoxWithHeading");
        AddElement(graphicsBox);

        Rect btnRect = new Rect(boxRect.xMin + 10, boxRect.yMin + 30, boxRect.width - 2 * 10, 30);

        Rect fullScrBtnRect = new Rect(btnRect);
        fullScrBtnRect.height = 40;

        // The quality options start below the 40-pixel fullscreen button, at yMin+75.
        btnRect.y += 45;

        boxRect.yMax += 45;

        AddElement(new GUIMyButton(fullScrBtnRect, "Switch Fullscreen", delegate() { Screen.fullScreen = !Screen.fullScreen; }));

        // The box element was created with the shorter rect, so it is given the grown one here.
        graphicsBox.rect = boxRect;

        GUIMyRadioButtonContainer radioBtnContainer = new GUIMyRadioButtonContainer();
        // Each option starts checked when it matches the stored quality, and it passes its level
        // 0, 1 or 2 to QualityCheckButtonClick.
        radioBtnContainer.Add(new GUIMyCheckButton(btnRect, "Low", delegate() { QualityCheckButtonClick(0); }, GUISettings.Quality == 0));
        btnRect.y += 30;
        radioBtnContainer.Add(new GUIMyCheckButton(btnRect, "Medium", delegate() { QualityCheckButtonClick(1); }, GUISettings.Quality == 1));
        btnRect.y += 30;
        radioBtnContainer.Add(new GUIMyCheckButton(btnRect, "High", delegate() { QualityCheckButtonClick(2); }, GUISettings.Quality == 2));
        
        AddElement(radioBtnContainer);

        Rect soundBoxRect = new Rect(boxRect);
        // Each volume box is 70 pixels tall (a 30-pixel heading plus a 40-pixel slider).
        soundBoxRect.yMin = soundBoxRect.yMax + 10;
        soundBoxRect.yMax = soundBoxRect.yMin + 30 + 40;

        GUIMyBox soundBox = new GUIMyBox(soundBoxRect, "General Volume", "BoxWithHeading");
        AddElement(soundBox); 

        Rect containedSoundBtnRect = new Rect(soundBoxRect.xMin + 10, soundBoxRect.yMin + 30, 145, 40);
        AddElement(new GUIMySlider(containedSoundBtnRect, "Volume", SFXSoundSliderClick, GUISettings.Volume));

        Rect musicBoxRect = new Rect(soundBoxRect);
        musicBoxRect.yMin = musicBoxRect.yMax + 10;        
        musicBoxRect.yMax = musicBoxRect.yMin + 30 + 40;

        GUIMyBox musicBox = new GUIMyBox(musicBoxRect, "Music Volume", "BoxWithHeading");
        AddElement(musicBox);

        Rect containedMusicBtnRect = new Rect(musicBoxRect.xMin + 10, musicBoxRect.yMin + 30, 145, 40);
        AddElement(new GUIMySlider(containedMusicBtnRect, "Volume", MusicSoundSliderClick, GUISettings.VolumeMusic));

        Rect backBtnRect = new Rect(musicBoxRect);
        backBtnRect.yMin = backBtnRect.yMax + 10;
        backBtnRect.yMax = backBtnRect.yMin + 40;

        AddElement(new GUIMyButton(backBtnRect, "Back", delegate() { this.OnBackButtonClick(GUIWindowType.MAIN); }));

        // The stored volume is applied to the listener when the window is built.
        AudioListener.volume = GUISettings.Volume;
    }

	public void QualityCheckButtonClick(int qualityLevel)
	{
		// Picking the current level does nothing. A different level is stored and the menu level
		// is reloaded.
		if(GUISettings.Quality != qualityLevel)
		{
			GUISettings.Quality = qualityLevel;
			m_parent.LoadLevel(GUIConst.Levels.MENU);
		}
	}
    
    /// <summary>
    /// Both slider callbacks write the value straight to GUISettings with no range check of their
    /// own.
    /// </summary>
    public void SFXSoundSliderClick(float nextValue)
	{
		GUISettings.Volume = nextValue;
	}

    public void MusicSoundSliderClick(float nextValue)
    {
        GUISettings.VolumeMusic = nextValue;
    }
}

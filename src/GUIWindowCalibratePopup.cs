/*
 * Shows a calibration popup whose Continue button closes it, and closing records the device's
 * current position as the input calibration.
 */
using UnityEngine;

public class GUIWindowCalibratePopup : GUIWindowPopupBtnActionBase
{
	public GUIWindowCalibratePopup( GUILevelBase parent ) : base(parent, GUIConst.MF_POPUP_BIG_RECT, new string[]{"Continue"})
	{
		AddElement(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, "Calibrate", "PopupHead"));
		AddElement(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, "Hold your device in a comfortable\nposition then press continue", "PopupText"));
		AddOnButtonFunction("Continue", Close);
	}

	public override void Close()
	{
		base.Close();
	
		// This runs after base.Close, so every call to Close saves a calibration, not only the
		// Continue button.
		PlayerInput.Create();
		PlayerInput.SaveCurrentAsCalibration();
	}
}

using UnityEngine;

/// <summary>
/// Holds the input device of this platform; the rider reads it through Device.
/// </summary>
public static class PlayerInput
{
	static PlayerInputDevice s_device = null;

	public static PlayerInputDevice Device
	{
		get { return s_device; }
	}

	public static void Create()
	{
		s_device = new PlayerInputKeyboard();
	}

	public static void Draw()
	{
		s_device.Draw();
	}

	public static void SaveCurrentAsCalibration()
	{
		s_device.SaveCurrentAsCalibration();
	}
}

/*
 * An abstract input source that reports two axes and three action flags, and supports drawing and
 * saving calibration.
 */
using UnityEngine;

public abstract class PlayerInputDevice
{
	public abstract float AxisX { get; }
	public abstract float AxisY { get; }
	
	public abstract bool IsJump { get; }
	public abstract bool IsSlide { get; }
	public abstract bool IsGrab { get; }

	public abstract void Draw();
	
	public abstract void SaveCurrentAsCalibration();
}

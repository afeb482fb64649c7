/*
 * Reads the keyboard each time a property is read, mapping arrow, WASD and numpad keys to the axes
 * and single keys to the actions; drawing and calibration do nothing.
 */
using UnityEngine;

public class PlayerInputKeyboard : PlayerInputDevice
{
	public PlayerInputKeyboard()
	{
	}
	
	public override float AxisX 
    { 
        get 
        { 
            bool right = Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.Keypad6);
            bool left = Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.Keypad4);
            
            // Opposite keys cancel out: holding Right and A gives 1 + -1 = 0, so the axis is
            // always -1, 0 or 1.
            return (right ? 1 : 0) + (left ? -1 : 0);
        }
	}
	public override float AxisY
    { 
        get 
        { 
            bool up = Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.Keypad8);
            bool down = Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.Keypad2);
            
            return (up ? 1 : 0) + (down ? -1 : 0);
        }
	}
	
	public override bool IsJump
	{
		get
		{
			return Input.GetKey(KeyCode.Space);
		}
	}
	public override bool IsSlide
	{
		get
		{
			// Either Control key or either Command key triggers a slide.
			return Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftCommand) || Input.GetKey(KeyCode.RightCommand);
		}
	}
	public override bool IsGrab
	{
		get
		{
			return Input.GetKey(KeyCode.V);
		}
	}

	public override void Draw()
	{
		// none
	}
	
	public override void SaveCurrentAsCalibration()
	{
		
	}
	
}

/*
 * A small immediate-mode GUI element set. GUIMyElement wraps each subclass's DrawActive with
 * enable state, a color tint and an optional tooltip. Containers (a plain list, a scroll view and
 * a radio group) call Draw on their children in the order they were added. Leaf elements draw
 * through UnityEngine.GUI on every call, and the button, check button, slider and skill bar report
 * user changes through a stored delegate. The GUIBase parent is passed down so elements can use
 * its audio.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class GUIMyElementBase
{
	public abstract void Draw(GUIBase parent);
}

public abstract class GUIMyElement : GUIMyElementBase
{
	public bool isActive;
	public Rect rect;
	public string text;
	public string tooltip;
	public Color color=Color.white;

	public GUIMyElement (Rect pRect, string pText, bool pIsActive)
	{
		rect = pRect;
		text = pText;
		isActive = pIsActive;
	}

	public GUIMyElement (Rect pRect, string pText) : this (pRect, pText, true)
	{
	}

	//Needs to be overridden by subclasses --> Here is the drawing of button etc located
	public abstract void DrawActive (GUIBase parent);

	//We wrap DrawActive inside our general draw and draw other stuff like enabled here
	public override void Draw (GUIBase parent)
	{
		// An element is enabled only if both the enclosing GUI state and isActive allow it, so a
		// disabled surrounding disables everything inside it. The color is multiplied with the
		// current tint, so nested tints combine.
		bool oldGUIenabled = GUI.enabled;

		GUI.enabled = oldGUIenabled && isActive;
		Color oldGUIcolor=GUI.color;
		GUI.color=color*oldGUIcolor;

		//Realy draw here
		DrawActive (parent);

		// The color is restored before the tooltip. The tooltip is attached by drawing an empty
		// label with the "Invisible" style over rect, and only while enabled.
		GUI.color=oldGUIcolor;
		//We store unnecessary tooltips inside buttons but in disabled mode we don't want to show them
		if (tooltip != null && GUI.enabled) {
			//We support tooltips for buttons (with a trick)
			GUI.Label (rect, new GUIContent (string.Empty, tooltip), "Invisible");
		}

		// Restoring GUI.enabled keeps one inactive element from disabling the elements drawn after
		// it.
		GUI.enabled = oldGUIenabled;
	}
	
	//We could add a tooltip by "calling" this method after element creation
	public void AddTooltip (string pTooltip)
	{
		tooltip = pTooltip;
	}
}

public class GUIMyScrollView : GUIMyElementBase
{
	public Rect m_rect;
	public Rect m_viewRect;
	public Vector2 m_scrollPos;
	private GUIMyContainer m_elements = new GUIMyContainer();

	public GUIMyScrollView (Rect pRect, Rect pViewRect)
	{
		m_rect = pRect;
		m_viewRect = pViewRect;
		m_scrollPos = Vector2.zero;
	}

	public void Add(GUIMyElementBase element)
	{
		m_elements.Add(element);
	}

	public override void Draw (GUIBase parent)
	{
		// BeginScrollView returns the new position, which must be stored back or the view will not
		// keep its scroll. Children between Begin and End are laid out in m_viewRect coordinates.
		m_scrollPos = GUI.BeginScrollView(m_rect, m_scrollPos, m_viewRect);
		m_elements.Draw(parent);
		GUI.EndScrollView();
	}
}

public class GUIMyContainer : GUIMyElementBase
{
	private List<GUIMyElementBase> m_elements = new List<GUIMyElementBase>();

	public GUIMyContainer ()
	{
	}

	public void Add(GUIMyElementBase element)
	{
		m_elements.Add(element);
	}

	public override void Draw (GUIBase parent)
	{
		foreach(GUIMyElementBase elem in m_elements)
		{
			elem.Draw(parent);
		}
	}
	
}

public class GUIMyButton : GUIMyElement
{
	public delegate void ButtonFunction (); //Functions for the buttons which are stored inside button

	public ButtonFunction function;
	public string style="Button";

	public GUIMyButton (Rect pRect, string pName, ButtonFunction pFunction) : base (pRect, pName, true)
	{
		function = pFunction;//Store function for later use
	}

	public GUIMyButton (Rect pRect, string pName, ButtonFunction pFunction, bool pIsActive) : base (pRect, pName, pIsActive)
	{
		function = pFunction;//Store function for later use
	}

	public GUIMyButton (Rect pRect, string pName, ButtonFunction pFunction, bool pIsActive, string pStyle) : base (pRect, pName, pIsActive)
	{
		function = pFunction;//Store function for later use
		style=pStyle;
	}

	public override void DrawActive (GUIBase parent)
	{
		// A disabled button passes no audio source.
		bool isEnabled = isActive && GUI.enabled;
		if (UtilityGUI.GUISoundButton (rect, text, (isEnabled)?parent.audio:null, style))
		{
			function ();//Callback to function stored in button
		}
	}
}

public class GUIMyCheckButton : GUIMyElement
{
	public GUIMyButton.ButtonFunction function;
	public bool IsChecked;

	public GUIMyCheckButton (Rect pRect, string pName, GUIMyButton.ButtonFunction pFunction) : base (pRect, pName, true)
	{
		function = pFunction;//Store function for later use
	}

	public GUIMyCheckButton (Rect pRect, string pName, GUIMyButton.ButtonFunction pFunction, bool pIsChecked) : base (pRect, pName, true)
	{
		function = pFunction;//Store function for later use
		IsChecked = pIsChecked;
	}

	public override void DrawActive (GUIBase parent)
	{	
		// GUI.Toggle returns the new state. The delegate and the click sound fire only when the
		// state changes, after IsChecked is updated, so the delegate sees the new value.
		bool _IsChecked = GUI.Toggle (rect, IsChecked, text);
		if (IsChecked != _IsChecked) 
		{	
			IsChecked = _IsChecked;
			if (function != null) 
			{
				function ();
			}
			
			if (parent.audio != null)
			{
				parent.audio.PlayOneShot (GUIConst.Sounds.BTN_CLICK);
			}
		}
	}
}

public class GUIMyRadioButtonContainer : GUIMyElementBase
{
	private List<GUIMyCheckButton> m_buttons = new List<GUIMyCheckButton>();

	public GUIMyRadioButtonContainer ()
	{
	}

	public void Add(GUIMyCheckButton checkButton)
	{
		GUIMyButton.ButtonFunction funct = checkButton.function;
		
		// Clicking a checked button, which Toggle has just unchecked, re-checks it and skips the
		// original delegate. Clicking an unchecked button, which is now checked, unchecks every
		// other button in the list, including ones added later, and then runs the original
		// delegate.
		checkButton.function = delegate 
		{ 
			if (!checkButton.IsChecked)
			{
				checkButton.IsChecked = true; // can't uncheck with radio buttons
			}
			else
			{
				foreach (GUIMyCheckButton but in m_buttons)
				{
					if (checkButton != but)
					{
						but.IsChecked = false;
					}
				}
				
				if (funct != null)
				{
					funct();
				}
			}
		};

		m_buttons.Add(checkButton);
	}

	public override void Draw (GUIBase parent)
	{
		foreach(GUIMyCheckButton elem in m_buttons)
		{
			elem.Draw(parent);
		}
	}
}

public class GUIMySlider : GUIMyElement
{
	public delegate void SliderFunction (float nextValue); //Functions for the buttons which are stored inside button

	public SliderFunction function;
	public float currentValue = 0.5f;

	public GUIMySlider (Rect pRect, string pName, SliderFunction pFunction, float startValue) : base (pRect, pName, true)
	{
		function = pFunction;//Store function for later use
		currentValue = startValue;
	}

	public GUIMySlider (Rect pRect, string pName, SliderFunction pFunction, float startValue, bool pIsActive) : base (pRect, pName, pIsActive)
	{
		function = pFunction;//Store function for later use
		currentValue = startValue;
	}

	public override void DrawActive (GUIBase parent)
	{
		// The slider range is 0 to 1, and the delegate runs only when the value actually changes.
		float _currentValue = GUI.HorizontalSlider (rect, currentValue, 0f, 1f);
		if (currentValue != _currentValue) 
		{	
			currentValue = _currentValue;
			function (currentValue);
		}
	}
}

public class GUIMySkillBar : GUIMyElement
{
	public delegate void Function (float nextValue); //Functions for the buttons which are stored inside button

	/// <summary>
	/// The stored value has a floor of 1/11: init adds start × 10/11 to it, so a start of 0 gives
	/// 1/11 and a start of 1 gives 1. getNormalizedValue maps back with (v - 1/11) / (10/11).
	/// </summary>
	private const float MIN_VALUE = 1f / 11f;

	public Function function;

	public float currentValue = MIN_VALUE;
	public int boostValue;
	public Texture2D bgTex;
	public Texture2D sliderTex;

	public Rect labelRect, barRect, plusButtonRect, boostRect;

	public GUIMySkillBar (Rect pRect, string pName, Function pFunction, float pStartValue, int pBoost, Texture2D pBgTex, Texture2D pSliderTex) : base (pRect, pName, true)
	{
		init (pRect, pName, pFunction, pStartValue, pBoost, pBgTex, pSliderTex);
	}

	public GUIMySkillBar (Rect pRect, string pName, Function pFunction, float pStartValue, int pBoost, Texture2D pBgTex, Texture2D pSliderTex, bool pIsActive) : base (pRect, pName, pIsActive)
	{
		init (pRect, pName, pFunction, pStartValue, pBoost, pBgTex, pSliderTex);
	}

	/// <summary>
	/// Splits pRect into a label (the left SKILL_LABEL_WIDTH), a bar (the remainder minus 40 px)
	/// and a plus button (the last 40 px). The boost rect is a square the height of the row, placed
	/// just right of pRect.
	/// </summary>
	private void init (Rect pRect, string pName, Function pFunction, float pStartValue, int pBoost, Texture2D pBgTex, Texture2D pSliderTex)
	{
		function = pFunction;//Store function for later use
		currentValue += pStartValue * (10f / 11f);
		boostValue = pBoost;
		bgTex = pBgTex;
		sliderTex = pSliderTex;

		labelRect = new Rect (pRect);
		labelRect.xMax = labelRect.xMin + GUIConst.SKILL_LABEL_WIDTH;

		barRect = new Rect (pRect);
		barRect.xMin += GUIConst.SKILL_LABEL_WIDTH;
		barRect.xMax -= 40;

		plusButtonRect = new Rect (pRect);
		plusButtonRect.xMin = plusButtonRect.xMax - 40;

		boostRect = new Rect (plusButtonRect);
		boostRect.x = boostRect.xMax;
		boostRect.width = boostRect.height;
	}

	public override void DrawActive (GUIBase parent)
	{
		GUI.Box (labelRect, text);
		GUI.DrawTexture(barRect, bgTex);
		
		Rect sliderRect = new Rect (barRect);
		float normalizedValue = getNormalizedValue ();
		sliderRect.width = sliderRect.width * currentValue;
		// The texture coordinates crop the slider texture to the same fraction as the fill width,
		// so the texture is cut rather than squashed.
		GUI.DrawTextureWithTexCoords (sliderRect, sliderTex, new Rect (0f, 0f, currentValue, 1f));

		Color oldGUIColor = GUI.color;
		// A clear-colored button covering the whole row makes a click anywhere on it count like
		// "+".
		GUI.color = Color.clear;
		bool addPoint = GUI.Button (rect, string.Empty);
		GUI.color = oldGUIColor;
		bool plusBtnClick = GUI.Button (plusButtonRect, "+");
		if (addPoint || plusBtnClick)
		{
			// Each click adds 1/11, one tenth of the normalized range, while the normalized value
			// is below 1. For example, a start of 0.3 gives a normalized 0.3, and one click sends
			// 0.4 to the delegate.
			if (normalizedValue < 1)
			{
				currentValue += MIN_VALUE;
				function (getNormalizedValue ());
			}
		}

		if (boostValue != 0) 
		{
			GUI.Box (boostRect, ("+" + boostValue), "BoostSkillPoints");
		}
	}

	private float getNormalizedValue ()
	{
		return (currentValue - MIN_VALUE) / (10f / 11f);
	}
}

public class GUIMyIcon : GUIMyElement
{
	public Texture2D texture;
	public bool isAnimated;

	public GUIMyIcon (Rect pRect, Texture2D pTexture, bool pIsAnimated) : base (pRect, null, true)
	{
		texture = pTexture;
		isAnimated = pIsAnimated;
	}

	public override void DrawActive (GUIBase parent)
	{
		if (isAnimated) 
		{
			float zoomValue = 0;
			// Time × 150, cast to int and taken mod 100, gives 0 to 99, scaled to 0 to 0.99,
			// repeating every 2/3 s. Folding values above 0.5 makes a triangle wave from 0 to 0.5;
			// times 10, the icon grows by up to 5 px per side and shrinks back.
			zoomValue = (int) (Time.realtimeSinceStartup * 150) % 100 * 0.01f;
			if (zoomValue > 0.5f)
			{
				zoomValue = 1f - zoomValue;
			}
			
			zoomValue *= 10f;
			
			Rect _rect = new Rect (rect); 
			
			_rect.xMin -= zoomValue; 
			_rect.yMin -= zoomValue; 
			_rect.xMax += zoomValue; 
			_rect.yMax += zoomValue; 
			
			
			GUI.DrawTexture (_rect, texture);
		}
		else
		{
			GUI.DrawTexture (rect, texture);
		}
	}
}

public class GUIMyBox : GUIMyElement
{
	public string style;

	public GUIMyBox (Rect pRect, string pText) : base (pRect, pText, true)
	{
	}

	public GUIMyBox (Rect pRect, string pText, bool pIsActive) : base (pRect, pText, pIsActive)
	{
	}

	public GUIMyBox (Rect pRect, string pText, string pStyle) : base (pRect, pText, true)
	{
		style = pStyle;
	}

	public GUIMyBox (Rect pRect, string pText, string pStyle, bool pIsActive) : base (pRect, pText, pIsActive)
	{
		style = pStyle;
	}

	public override void DrawActive (GUIBase parent)
	{
		// A null style draws with the default box style.
		if(style==null)
		{
		   GUI.Box (rect, text);
		}
		else
		{
			GUI.Box (rect, text,style);
		}
	}
}

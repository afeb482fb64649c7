/*
 * Base for menu windows that are not MonoBehaviours. A window holds an ordered list of elements,
 * at most one popup, and a counter that hands out consecutive button rects. Elements are drawn
 * with the owning GUIBase. Update forwards to the popup. Draw disables and tints the window's own
 * elements while a popup exists, draws the popup on top, and drops it with an OnPopupClose call
 * once it reports IsClosed. Popups register themselves through SetPopup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public abstract class GUIWindowBase
{
	protected GUIBase m_parent = null;
	private GUIWindowPopupBase m_popup = null;
	protected bool m_isEnabled = true;

	protected List<GUIMyElementBase> m_elements = new List<GUIMyElementBase>();
	protected int m_nextButtonRectIndex = 0;
	
	// === PROPERTIES =======================================
	public bool IsEnabled
	{
		get { return m_isEnabled; }
		set { m_isEnabled = value; }
	}
	
	public bool IsPopupDrawn
	{
		get { return (m_popup != null); }
	}
	
	public GUIWindowPopupBase Popup
	{
		get { return m_popup; }
	}
		
	public Action OnPopupClose { get; set; }
	
	// === METHODEN =========================================
	public GUIWindowBase(GUIBase parent)
	{
		m_parent = parent;
	}
	
	public void SetPopup(GUIWindowPopupBase popup)
	{
		// Replacing a popup invokes OnPopupClose for the old one whether or not it was closed; the
		// warning appears only if it was still open.
		if(m_popup != null)
		{
			if(!m_popup.IsClosed)
			{
				Debug.LogWarning("GUIWindowBase: SetPopup: popup was already set and was still open! " + m_popup.GetType().FullName);
			}			
			if(OnPopupClose != null)
			{
				OnPopupClose();
			}
		}
			
		m_popup = popup;
	}
	
	public void AddWindowTitle(string title)
	{
		AddElement(new GUIMyBox(GUIConst.MF_WINDOW_TITLE_RECT, title, "WindowTitle"));
	}
	
	public void AddElement(GUIMyElementBase element)
	{
		m_elements.Add(element);
	}
	
	public void RemoveElement(GUIMyElementBase element)
	{
		m_elements.Remove(element);
	}
	
	public void ReplaceElement(GUIMyElementBase oldElement, GUIMyElementBase newElement)
	{
		// When oldElement is absent the index stays 0, so the first element is replaced; on an
		// empty list RemoveAt throws.
		int oldElementIndex = 0;
		if(m_elements.Contains(oldElement))
		{
			oldElementIndex = m_elements.IndexOf(oldElement);
		}
		m_elements.RemoveAt(oldElementIndex);
		m_elements.Insert(oldElementIndex, newElement);
	}
	
	public void AddElementWithIcon(GUIMyElement element, Texture2D iconTexture, bool isIconAnimated)
	{
		m_elements.Add(element);
		
		if(iconTexture != null)
		{
			// The icon is a square half the element's height in the element's top-right corner. An
			// element 200 by 60 at x 100 gets a 30 by 30 icon at x 270.
			Rect iconRect = new Rect(element.rect);
			iconRect.height *= 0.5f;
			iconRect.xMin = element.rect.xMax - iconRect.height;
			iconRect.width = iconRect.height;
			GUIMyIcon icon = new GUIMyIcon(iconRect, iconTexture, isIconAnimated);
			icon.isActive = element.isActive;
			
			m_elements.Add(icon);
		}
	}
	
	public void AddButtonWithLockIcon(GUIMyElement element, bool isUnlocked)
	{
		if(isUnlocked)
		{
			AddElement(element);
		}
		else
		{
			// A locked button is made inactive and shown with the lock icon.
			element.isActive = false;
			AddElementWithIcon(element, GUIConst.Textures.MF_ICON_LOCK, false);
		}
	}
	
	public void AddUnlockableButton(Rect pRect, string pName, GUIMyButton.ButtonFunction pFunction, bool isUnlocked, Database.Variable isVisitedVariable, GUIWindowType pWindowToRebuild)
	{
		// add icons
		bool drawStar = false;
		Texture2D tIcon = null;
		// Locked buttons get the lock icon. Unlocked buttons get an animated star until their
		// visited flag is set. Other buttons get no icon.
		if(!isUnlocked)
		{
			tIcon = GUIConst.Textures.MF_ICON_LOCK;
		}
		else if(!Database.Instance.GetBool(isVisitedVariable))
		{
			tIcon = GUIConst.Textures.MF_ICON_STAR;
			drawStar = true;
		}
		this.AddElementWithIcon(new GUIMyButton(pRect, pName,
		() => 
		{
			// A click marks the entry visited and rebuilds the given window so its star
			// disappears, and only then runs pFunction.
			Database.Instance.SetBool(isVisitedVariable, true);
			GUIMainMenu.Instance.RebuildWindow(pWindowToRebuild);
			pFunction();
		}, 
		isUnlocked), tIcon, drawStar);
	}
	
	public void ClearElements()
	{
		m_elements.Clear();
		m_nextButtonRectIndex = 0;
	}
	
	public virtual void Update()
	{
		if(m_popup != null)
		{
			m_popup.Update();
		}
	}
	
	public virtual void Draw()
	{
		bool isGuiEnabled = GUI.enabled;
		// Elements are disabled when the window is disabled, when a popup is open, or when GUI was
		// already disabled. The previous state is restored below.
		GUI.enabled = m_isEnabled && m_popup == null && isGuiEnabled;
		
		Color previousColor = GUI.color;
		if(!GUI.enabled)
		{
			GUI.color = GUIConst.DISABLED_COLOR;
		}

		
    	foreach(GUIMyElementBase element in m_elements)
		{
			element.Draw(m_parent);
		}
		
		// restore enabled state
		GUI.enabled = isGuiEnabled;
		GUI.color = previousColor;
		
		// The popup is drawn after the state is restored, so it stays enabled and on top.
		if(m_popup != null)
		{
			m_popup.Draw();
            if (m_popup.IsClosed)
            {
                // The popup is cleared before the callback, so a popup set inside OnPopupClose is
                // kept.
                m_popup = null;
                if (OnPopupClose != null)
                {
                    OnPopupClose();
                }
            }
		}
	}
	
	public virtual void Rebuild()
	{
	}
	
	protected void OnBackButtonClick(GUIWindowType lastMenu)
	{
		GUIMainMenu.Instance.SetNextWindow(lastMenu);
	}
	
	/// <summary>
	/// Rects come from successive indices; ClearElements resets the index to 0.
	/// </summary>
	protected Rect GetNextButtonRect()
	{
		Rect res = UtilityGUI.GetButtonRect(m_nextButtonRectIndex);
		m_nextButtonRectIndex++;
		return res;
	}
}

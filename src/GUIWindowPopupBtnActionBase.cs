/*
 * Popup with a background box and a centred row of buttons along its bottom edge. Each button name
 * maps to an action that starts with Close, and AddOnButtonFunction appends more callbacks to it.
 * Buttons look up their action when clicked, so functions added after construction still run. When
 * there is exactly one button, releasing Return triggers it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public abstract class GUIWindowPopupBtnActionBase : GUIWindowPopupBase
{
	private static int s_keyPressedFrameNum = -1;
	
	private Dictionary<string, Action> m_btnActions = new Dictionary<string, Action>();
	
	public GUIWindowPopupBtnActionBase(GUIBase parent, Rect rect, string[] buttonNames) : base(parent)
	{
		// create base
		AddElement(new GUIMyBox(rect, string.Empty));
		
		// calculate button rect and top button
		float yButton = rect.yMax - GUIConst.PopupMsgBox.OFFSET - GUIConst.PopupMsgBox.BTN_HEIGHT;
		float xButton = 0.0f;
		
        // Both branches set the row's left edge to centre - (n*W + (n-1)*O) / 2 for n buttons of
        // width W and gap O. With n = 2, W = 100, O = 10 and centre 300, buttons start at 195 and
        // 305, and the row ends at 405.
        if (buttonNames.Length % 2 == 0)
        {
            xButton = 0.5f * (rect.xMin + rect.xMax - GUIConst.PopupMsgBox.OFFSET) - GUIConst.PopupMsgBox.BTN_WIDTH - (0.5f * buttonNames.Length - 1.0f) * (GUIConst.PopupMsgBox.BTN_WIDTH + GUIConst.PopupMsgBox.OFFSET);
        }
        else
        {
            xButton = 0.5f * (rect.xMin + rect.xMax - GUIConst.PopupMsgBox.BTN_WIDTH) - 0.5f * (buttonNames.Length - 1) * (GUIConst.PopupMsgBox.BTN_WIDTH + GUIConst.PopupMsgBox.OFFSET);
        }

		for(int i = 0; i < buttonNames.Length; ++i)
		{
			string buttonName = buttonNames[i];
			
			// calculate button rects		
			Rect btnRect = new Rect(xButton + i * (GUIConst.PopupMsgBox.BTN_WIDTH + GUIConst.PopupMsgBox.OFFSET), yButton,
			                        GUIConst.PopupMsgBox.BTN_WIDTH, GUIConst.PopupMsgBox.BTN_HEIGHT);
			
			Action btnAction = null;
			btnAction += Close;
			// Dictionary.Add throws if two buttons share a name.
			m_btnActions.Add(buttonNames[i], btnAction);

			AddElement(new GUIMyButton(btnRect, buttonName, () => { Action action; if (m_btnActions.TryGetValue(buttonName, out action) && action != null) { action(); } }));	
		}
	}

    public void AddOnButtonFunction(string buttonName, GUIMyButton.ButtonFunction function)
    {
        Action tempAction = null;
        // The indexer throws for an unknown name. Close runs before any function added here.
        tempAction = m_btnActions[buttonName];
        tempAction += () => function();
        m_btnActions[buttonName] = tempAction;
    }

    public override void Update()
    {
        base.Update();
        if (m_btnActions.Count == 1)
        {
            // The frame number is static, so one release of Return fires at most one popup per
            // frame across all instances.
            if (Input.GetKeyUp(KeyCode.Return) && !(s_keyPressedFrameNum == Time.frameCount))
            {
                // so it only gets triggered once.
                s_keyPressedFrameNum = Time.frameCount;

                // Invokes the only action and then plays the click sound if the parent has an
                // AudioSource.
                Dictionary<string, Action>.ValueCollection.Enumerator iter = m_btnActions.Values.GetEnumerator();
                iter.MoveNext();
                iter.Current();
                if(m_parent.audio != null)
                    m_parent.audio.PlayOneShot(GUIConst.Sounds.BTN_CLICK);
            }
        }
    }
}

/*
 * Base window that lists levels as a column of start buttons, one per non-empty name from the
 * subclass's GetLevelList, followed by a Back button. The constructor calls the abstract
 * GetLevelList and the virtual InitFurtherGUI, so these overrides run before the subclass
 * constructor body. When there are more names than MAX_LEVEL_NO_SCROLL, every element added so far
 * is moved into a scroll view that shows the first seven rows. By default a click loads the level,
 * and subclasses can override OnStartButtonClick.
 */
using UnityEngine;

public abstract class GUIWindowLevelListBase : GUIWindowBase
{
    protected GUIMyScrollView m_scrollView;
    protected bool m_showLockableButtons;

    /// <summary>
    /// levelStates is indexed in step with levelNames, so it needs at least as many entries.
    /// </summary>
    protected abstract void GetLevelList(out string[] levelNames, out bool[] levelStates);

	public GUIWindowLevelListBase(GUIBase parent, bool showLockableButtons, GUIWindowType goBackWindow)
        : base(parent)
    {
        m_showLockableButtons = showLockableButtons;

        string [] levelNames;
        bool [] levelStates;
        GetLevelList(out levelNames, out levelStates);

        for (int i = 0; i < levelNames.Length; ++i)
        {
            // Empty names are skipped but keep their slot index, which leaves a gap in the button
            // column.
            if(string.IsNullOrEmpty(levelNames[i])) continue;

            Rect btnRect = UtilityGUI.GetButtonRect(i);

            string levelName = levelNames[i];
            // Either way levelStates[i] drives the button. It is either the state given to the
            // lock icon or passed straight to the button constructor.
            if (m_showLockableButtons)
            {
                GUIMyButton button = new GUIMyButton(btnRect, levelName, delegate() { this.OnStartButtonClick(levelName); });
                AddButtonWithLockIcon(button, levelStates[i]);
            }
            else
            {
                GUIMyButton button = new GUIMyButton(btnRect, levelName, delegate() { this.OnStartButtonClick(levelName); }, levelStates[i]);
                AddElement(button);
            }
        }

        // InitFurtherGUI returns -1 to keep the default x; any other value becomes the left edge
        // of the scroll area.
        float buttonXMin = InitFurtherGUI();
        if (levelNames.Length > MAX_LEVEL_NO_SCROLL)
        {
            Rect buttonRect = UtilityGUI.GetButtonRect(0);
            Rect lastVisibleButtonRect = UtilityGUI.GetButtonRect(MAX_LEVEL_NO_SCROLL - 1);

            if (buttonXMin != -1)
            {
                buttonRect.xMin = buttonXMin;
                lastVisibleButtonRect.xMin = buttonXMin;
            } 

            Rect lastButtonRect = UtilityGUI.GetButtonRect(levelNames.Length - 1);

            // The visible frame extends left by the scrollbar width plus 10 and covers only rows 0
            // to 6. scrollRect reaches down to the last button, so the remaining rows are reached
            // by scrolling.
            float scrollBarWidth = 10 + GUIConst.FBGUISkin.verticalScrollbar.fixedWidth;
            Rect fullScrollViewRect = new Rect(buttonRect.xMin - scrollBarWidth, buttonRect.yMin, buttonRect.width + scrollBarWidth, lastVisibleButtonRect.yMax - buttonRect.yMin);
            Rect scrollRect = new Rect(buttonRect.xMin, buttonRect.yMin, buttonRect.width, lastButtonRect.yMax - buttonRect.yMin);

            m_scrollView = new GUIMyScrollView(fullScrollViewRect, scrollRect);

            // Every element added so far, including any from InitFurtherGUI, goes into the scroll
            // view. The window's own list is then replaced by the scroll view alone.
            foreach (GUIMyElementBase ele in m_elements)
            {
                m_scrollView.Add(ele);
            }

            ClearElements();
            AddElement(m_scrollView);
        }

        // Back takes the row after the last level, capped at the scroll limit. For example, 4
        // levels put it on row 4 and 12 levels put it on row 7.
        AddElement(new GUIMyButton(UtilityGUI.GetButtonRect(Mathf.Min(levelNames.Length, MAX_LEVEL_NO_SCROLL)), "Back", delegate() { this.OnBackButtonClick(goBackWindow); }));
    }

    protected virtual float InitFurtherGUI()
    {
        return -1;
    }

    protected virtual void OnStartButtonClick(string levelName)
    {
        m_parent.LoadLevel(levelName);
    }

    /// <summary>
    /// The base constructor has already used this value, so a subclass that changes it in its own
    /// constructor does not affect the layout.
    /// </summary>
    protected int MAX_LEVEL_NO_SCROLL = 7;
}

/*
 * Adds the setup that a mission applies to a freshly loaded level. Before the load it can force an
 * interface type. After the load it can move and turn the tagged player and create the extra
 * prefabs the mission lists. The setters and AddPrefabToLevel only record values, and nothing is
 * applied until BeforeLoadLevel and StartLevel are called.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class GUIMissionStartFunctBase : GUIMissionBase
{
    /// <summary>
    /// The flags allow a start position or rotation to be set on its own. Whatever is not set keeps
    /// the level's default placement.
    /// </summary>
    private bool m_isStartPosSet;
    private Vector3 m_startPos;
    private bool m_isStartRotSet;
    private Quaternion m_startRot;
    private List<string> m_prefabs = new List<string>();
    private GUILevelCreator.GUIType m_overrideLvlType = GUILevelCreator.GUIType.UNDEFINED;

    protected GUIMissionStartFunctBase() { }

    public GUILevelCreator.GUIType OverrideLvlType
    {
        get { return m_overrideLvlType; }
        set { m_overrideLvlType = value; }
    }

    public void SetSpecificStartPosition(Vector3 pSpecificStartPosition)
    {
        m_isStartPosSet = true;
        m_startPos = pSpecificStartPosition;
    }

    public void SetSpecificStartRotation(Quaternion pSpecificStartRotation)
    {
        m_isStartRotSet = true;
        m_startRot = pSpecificStartRotation;
    }

    public void AddPrefabToLevel(string prefabPath)
    {
        m_prefabs.Add(prefabPath);
    }

    /// <summary>
    /// When no override type is set, the shared static field is left untouched, so any earlier
    /// value it holds remains.
    /// </summary>
    public override void BeforeLoadLevel()
    {
        if (OverrideLvlType != GUILevelCreator.GUIType.UNDEFINED)
        {
            GUILevelCreator.s_overrideGUIType = OverrideLvlType;
        }
    }

    /// <summary>
    /// If no object is tagged "Player", the position and rotation are skipped, but the prefabs are
    /// still created.
    /// </summary>
    public override void StartLevel()
    {
        GameObject go = GameObject.FindWithTag("Player");
        if (go != null)
        {
            if (m_isStartPosSet)
            {
                go.transform.position = m_startPos;
            }

            if (m_isStartRotSet)
            {
                go.transform.rotation = m_startRot;
            }
        }

        // Each listed resource path is loaded and instantiated in the order it was added, and then
        // gets the quality adjustments applied to it. The cast assumes every path names a
        // GameObject resource.
        foreach (string path in m_prefabs)
        {
            GameObject prefGo = (GameObject) MonoBehaviour.Instantiate(Resources.Load(path));
            UtilityQuality.HandleQualityForGameObject(prefGo);
        }
    }
}

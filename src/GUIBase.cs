/*
 * Base for GUI MonoBehaviours: each OnGUI applies the shared skin and matrix, and the class drives
 * a fade-to-black level load. LoadLevel records the level name. OnGUI then fades in a black box
 * over 0.2 s of real time and shows a loading message, with a stream percentage while the level
 * cannot yet be loaded. Once the fade is over and the level is streamed, it calls
 * Application.LoadLevel. Subclasses extend the virtual Awake, Update and OnGUI.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
public abstract class GUIBase : MonoBehaviour
{
	
	private const float LOAD_LEVEL_FADE_TIME = 0.2f;

	private string m_levelToLoad = string.Empty;
	private float m_levelLoadStartTime;
	
	protected bool m_isExitDialog;
	
	protected bool IsLoadingLevel
	{
		get
		{
			return (!string.IsNullOrEmpty(m_levelToLoad));
		}
	}
	
	protected virtual void Awake()
	{
		useGUILayout = false;
		UtilityQuality.HandleQuality();
	}
	
	protected virtual void Update()
	{
	}
	
	protected virtual void OnGUI()
	{
		GUI.skin = GUIConst.FBGUISkin;
		GUI.matrix = GUIConst.GUI_MATRIX;
	
		if(!string.IsNullOrEmpty(m_levelToLoad))
		{
			// Real time is used, so the fade advances even while Time.timeScale is 0.
			if((m_levelLoadStartTime + LOAD_LEVEL_FADE_TIME <= Time.realtimeSinceStartup) && Application.CanStreamedLevelBeLoaded(m_levelToLoad))
			{
				Application.LoadLevel(m_levelToLoad);
			}
			string tPercentage = string.Empty;
			if(!Application.CanStreamedLevelBeLoaded(m_levelToLoad))
			{
				tPercentage = "\n" + (int)(Application.GetStreamProgressForLevel(m_levelToLoad) * 100) + "%";
			}
			
			float lerpValue = Mathf.Clamp01((Time.realtimeSinceStartup - m_levelLoadStartTime) / LOAD_LEVEL_FADE_TIME);
			
			GUI.color = Color.Lerp(Color.clear, Color.white, lerpValue);
			GUI.Box(GUIConst.Rects.FULL_SCREEN_OVERSIZED, string.Empty, "BlackScreen");
			GUI.color = Color.white;
			GUI.Box(GUIConst.Rects.LOADING_MSG, "...LOADING..." + tPercentage, "LoadingLevel");
			// GUI.color is left fading toward clear, so GUI drawn after this call fades out as the
			// black screen fades in.
			GUI.color = Color.Lerp(Color.white, Color.clear, lerpValue);
		}
	}

    public void LoadLevel(string pLevelName)
    {
        // The start time is set only for the first request, so a later call changes the level
        // without restarting the fade.
        if (string.IsNullOrEmpty(m_levelToLoad))
        {
            m_levelLoadStartTime = Time.realtimeSinceStartup;
        }
        m_levelToLoad = pLevelName;
    }
}

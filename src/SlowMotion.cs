/*
 * Sets Time.timeScale to factor for duration seconds of real time and eases it back to 1 over the
 * last m_fadeFactor share. Meanwhile it draws a tinted screen mask that slides outward as the
 * effect fades. Real time is used so the slowdown does not lengthen itself. The component destroys
 * itself when done, and OnDisable restores a time scale of 1.
 */
using UnityEngine;

public class SlowMotion : MonoBehaviour
{
	private const float SCREEN_MASK_FADE_DIST = 64.0f;
	
    public float factor = 0.45f;
	private float m_fadeFactor = 0.25f;
	
	public Color m_screenMaskTintColor = new Color(1.0f, 0.0f, 0.0f);
    
    public float duration = 2f;
	
	private float m_currentFade = 0.0f;
    private float m_startTime;
    private float m_lastTime;
    private float m_timePassed;
	private Texture2D m_screenMask = null;
	
	public void SetScreenMaskTintColor(Color pScreenMaskTintColor)
	{
		m_screenMaskTintColor = pScreenMaskTintColor;
	}
	
	void Awake()
	{
		useGUILayout = false;
		m_screenMask = (Texture2D)Resources.Load("Textures/ScreenMaskSlomotion");
	}
		
    void Start()
    {
        m_startTime = Time.realtimeSinceStartup;
        m_lastTime = m_startTime;
        m_timePassed = 0f;
    }

    void Update()
    {
	    float tDeltaTime = Time.realtimeSinceStartup - m_lastTime; 
		m_lastTime = Time.realtimeSinceStartup;
        m_timePassed += tDeltaTime;
		
        if (m_timePassed > duration)
        {
	        Time.timeScale = 1.0f;
            Destroy(this);
        }
        else
        {
            if(m_timePassed > duration * (1.0f - m_fadeFactor))
			{
				// With duration 2 and fade factor 0.25 the full effect lasts until 1.5 s. At 1.75
				// s the fade is 0.5, so the time scale is 0.45 * 0.5 + 0.5 = 0.725.
				m_currentFade = (duration - m_timePassed) / (duration * m_fadeFactor);
			}
			else
			{
				m_currentFade = 1.0f;
			}
			Time.timeScale = GetCurrentTimeScale();
        }
    }
	
	void OnGUI()
	{
		GUI.color = m_screenMaskTintColor;
		// As the fade drops, the mask grows by up to 64 pixels on each side, pushing its edges off
		// screen.
		float len = (1.0f - m_currentFade) * SCREEN_MASK_FADE_DIST;
		GUI.DrawTexture(new Rect(-len, -len, Screen.width + 2 * len, Screen.height + 2 * len), m_screenMask);
	}

    void OnDisable()
    { 
        Time.timeScale = 1f; 
    }

	private float GetCurrentTimeScale()
	{
		return factor * m_currentFade + (1.0f - m_currentFade);
	}
}

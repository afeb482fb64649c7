/*
 * Hidden debug overlay. For the first 20 real-time seconds after Start, it watches for an unlock
 * code typed with the A, W, D and S keys. Once unlocked, it survives scene loads and draws FPS,
 * screen size and captured log messages above the rest of the GUI. A second instance, or any new
 * one after the unlock window has expired, destroys its game object in Start. After unlocking,
 * each frame polls every registered GUIDebugCode, runs the first one completed, and resets all of
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIDebug : MonoBehaviour
{
	private const float DEBUG_ENABLE_TIME = 20;

	/// <summary>
	/// Unlock code: release A, W, D and S once each, in that order.
	/// </summary>
	private static GUIDebugCode DEBUG_CODE = new GUIDebugCode(1, 1, 1, 1);
	
	private static GUIDebug s_currInstance = null;
	
	/// <summary>
	/// Set once the unlock window expires, so instances started later in the session destroy
	/// themselves at once.
	/// </summary>
	private static bool s_isNoDebug = false;
	
	private bool m_isDebugCodePassed;
	
	private Dictionary<GUIDebugCode, CodeCallback> m_codeList = new Dictionary<GUIDebugCode, CodeCallback>();
	private Dictionary<GUIDebugCode, string> m_codeNamesList = new Dictionary<GUIDebugCode, string>();
	
	private float m_startTime = -1f;
	/// <summary>
	/// End of the current one-second FPS window. The value -1 makes the first unlocked frame open a
	/// window immediately.
	/// </summary>
	private float m_FPSTime = -1;
	
	private int m_FPSCounter;
	private int m_FPS;
	
	private string m_debugLog = string.Empty;
	
	private bool m_disableCombineMeshes;

	private void Awake()
	{
		// Skips the layout pass; OnGUI only uses GUI calls with explicit rects.
		useGUILayout = false;
	}
	
	// Use this for initialization
	void Start() 
	{
		if (!s_isNoDebug && s_currInstance == null)
		{
			s_currInstance = this;
			m_startTime = Time.realtimeSinceStartup;
			// From here on, every log message is captured into m_debugLog, even before the code is
			// entered.
			Application.RegisterLogCallback(HandleLog);
			
			// Digits give release counts per key. For example, 3,1,1,7 means release A three
			// times, W once, D once and S seven times.
			addCode(new GUIDebugCode(1, 1, 1, 9), code_showCommands, "code_showCommands");
			addCode(new GUIDebugCode(2, 1, 1, 8), code_combineMeshes, "code_combineMeshes");
			addCode(new GUIDebugCode(3, 1, 1, 7), code_printResolution, "code_printResolution");
			addCode(new GUIDebugCode(4, 1, 1, 6), code_useHalfResolution, "code_useHalfResolution");
			addCode(new GUIDebugCode(5, 1, 1, 5), code_useHalfResolutionFullscreen, "code_useHalfResolutionFullscreen");
			addCode(new GUIDebugCode(6, 1, 1, 4), code_goFullscreenLow, "code_goFullscreenLow");
			addCode(new GUIDebugCode(7, 1, 1, 3), code_goFullscreenMedium, "code_goFullscreenMedium");
			addCode(new GUIDebugCode(8, 1, 1, 2), code_goFullscreenHigh, "code_goFullscreenHigh");
		}
		else
		{
			// Reached for a duplicate instance, or when debug is already switched off for this
			// session.
			Destroy(gameObject);
		}
	}

	private void addCode(GUIDebugCode code, CodeCallback callback, string name)
	{
		m_codeList.Add(code, callback);
		m_codeNamesList.Add(code, name);
	}

	// Update is called once per frame
	void Update() 
	{
		if (!m_isDebugCodePassed)
		{
			handleEnterDebugCodeState();
		}
		else
		{
			// Counts frames over each real-time second and publishes the count as m_FPS when the
			// second ends. The frame that closes a window is not counted.
			if (m_FPSTime <= Time.realtimeSinceStartup)
			{
				m_FPSTime = Time.realtimeSinceStartup + 1f;
				m_FPS = m_FPSCounter;
				m_FPSCounter = 0;
			}
			else
			{
				m_FPSCounter++;
			}
			
			// Every code is polled each frame, so each advances its own progress on the same key
			// releases.
			foreach(KeyValuePair<GUIDebugCode, CodeCallback> item in m_codeList)
			{
				if (item.Key.Check())
				{
					item.Value();
					
					// Clears partial progress in every code, so releases used for this command
					// don't carry into another.
					resetCodes();
					
					Debug.Log("exec: " + m_codeNamesList[item.Key]);
					
					// Only one command runs per frame.
					break;
				}
			}
		}
	}

	private void resetCodes()
	{
		foreach(GUIDebugCode code in m_codeList.Keys)
		{
			code.Reset();
		}
	}

	private void OnGUI()
	{
		if (m_isDebugCodePassed)
		{
			// Lower depth is drawn on top, so the overlay covers other OnGUI drawing such as
			// GUIMessage at -999.
			GUI.depth = -9999;
			
			string debugText = "DEBUG: " + m_FPS + " FPS\t\t" + Screen.width + "x" + Screen.height + "\n";
			if (m_disableCombineMeshes)
			{
				debugText += "- MESH COMBINING DISABLED\n";
			}
			debugText += m_debugLog;
			
			// Sized from Screen.width and Screen.height: 5% from the left and 60% of the screen
			// wide.
			GUI.Label(new Rect(Screen.width * .05f, Screen.height * .01f, Screen.width * .6f, Screen.height * .98f), debugText, GUIConst.FBGUISkin.GetStyle(GUIConst.Styles.DEBUG));
		}
	}
	
	private void OnLevelWasLoaded(int level)
	{
		// After every scene load while the toggle is on, disables and destroys all
		// CombineChildMeshes components found.
		if (m_disableCombineMeshes)
		{
			//pass all to combine components to disable them
			foreach(Object obj in FindObjectsOfType(typeof(CombineChildMeshes)))
			{
				if (obj is CombineChildMeshes)
				{
					(obj as CombineChildMeshes).enabled = false;
					Destroy(obj);
				}
			}
		}
	}

	private void handleEnterDebugCodeState()
	{
		// Inside the 20 s window the unlock code is polled. The object is kept across scenes only
		// once the code is entered.
		if (m_startTime + DEBUG_ENABLE_TIME > Time.realtimeSinceStartup)
		{
			if (DEBUG_CODE.Check())
			{
				m_isDebugCodePassed = true;
				DontDestroyOnLoad(gameObject);
			} 
		}
		else
		{
			// The window has expired: remove the overlay, stop capturing logs and block later
			// instances.
			Destroy(gameObject);
			Application.RegisterLogCallback(null);
			s_isNoDebug = true;
		}
	}

	private delegate void CodeCallback();

	private void HandleLog(string logString, string stackTrace, LogType type)
	{
		// Prepends, so the newest message is shown first.
		m_debugLog = type.ToString() + ": " + logString + "\n" + m_debugLog;
	}
	
	/* DEBUG CODES */
	private void code_showCommands()
	{
		string list = string.Empty;
		
		foreach(KeyValuePair<GUIDebugCode,string> item in m_codeNamesList)
		{
			// Lines look like 3*1*1*7*->code_printResolution.
			list += "\n" + item.Key + "->" + item.Value;
		}
		
		m_debugLog = list + "\n" + m_debugLog;
	}
	
	private void code_combineMeshes()
	{
		m_disableCombineMeshes = !m_disableCombineMeshes;
	}
	
	private void code_printResolution()
	{
		Resolution[] resolutions = Screen.resolutions;
		string list = resolutions.Length.ToString();
		foreach(Resolution resolution in resolutions)
		{
			list += "\n" + resolution.width + "x" + resolution.height;
		}
		
		m_debugLog = list + "\n" + m_debugLog;
	}
	
	private void code_useHalfResolution()
	{
		Screen.SetResolution((int)(Screen.width * .5f), (int)(Screen.height * .5f), false);
	}
	
	private void code_useHalfResolutionFullscreen()
	{
		Screen.SetResolution((int)(Screen.width * .5f), (int)(Screen.height * .5f), true);
	}
	
	private void code_goFullscreenLow()
	{
		int index = 0;
		// Uses the first entry of Screen.resolutions.
		Screen.SetResolution(Screen.resolutions[index].width, Screen.resolutions[index].height, true);
	}
	
	private void code_goFullscreenMedium()
	{
		// Middle entry, rounded up. For example, 5 entries give index (4 * 0.5 + 0.5) = 2, and 4
		// entries give (3 * 0.5 + 0.5) = 2.
		int index = (int)((Screen.resolutions.Length - 1) * .5f + .5f);
		Screen.SetResolution(Screen.resolutions[index].width, Screen.resolutions[index].height, true);
	}
	
	private void code_goFullscreenHigh()
	{
		int index = Screen.resolutions.Length - 1;
		Screen.SetResolution(Screen.resolutions[index].width, Screen.resolutions[index].height, true);
	}
}

/// <summary>
/// Four-digit key sequence: digits 1 to 4 are how many times A, W, D and S must be released,
/// entered in that key order.
/// </summary>
public class GUIDebugCode
{
	private int[] m_digits;
	private int m_correctDigits;
	private int m_currTouchCount;

	public GUIDebugCode (int digit1, int digit2, int digit3, int digit4)
	{
		m_digits = new int[4];
		m_digits[0] = digit1;
		m_digits[1] = digit2;
		m_digits[2] = digit3;
		m_digits[3] = digit4;
	}

	public void Reset()
	{
		m_correctDigits = 0;
		m_currTouchCount = 0;
	}

	public override string ToString ()
	{
		return m_digits[0].ToString() + "*" + m_digits[1] + "*" + m_digits[2] + "*" + m_digits[3] + "*";
	}
	
	/// <summary>
	/// Returns true on the call after the fourth digit completes, then resets so the code can be
	/// entered again. The call that completes a digit returns false.
	/// </summary>
	public bool Check()
	{
		if (m_correctDigits == m_digits.Length)
		{
			Reset();
			return true;
		}
		else
		{
			for (int i = 0; i < m_digits.Length; i++)
			{
				// Only the digit being entered is checked. If checkKey resets progress to 0, the
				// loop has already passed index 0, so nothing more happens on this call.
				if (m_correctDigits == i)
				{
					switch(i)
					{
					case 0:
						if (checkKey(KeyCode.A, m_digits[i], i+1)) return false;
						break;
					case 1:
						if (checkKey(KeyCode.W, m_digits[i], i+1)) return false;
						break;
					case 2:
						if (checkKey(KeyCode.D, m_digits[i], i+1)) return false;
						break;
					case 3:
						if (checkKey(KeyCode.S, m_digits[i], i+1)) return false;
						break;
					}
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Counts releases of the expected key and moves to the next digit when the count reaches
	/// targetDigit. Releasing another of the four keys restarts the whole sequence; for 3,1,1,7,
	/// releasing A twice and then W starts over. Other keys are ignored.
	/// </summary>
	private bool checkKey(KeyCode key, int targetDigit, int nextDigitIndexToCheck)
	{
		if (Input.GetKeyUp(key))
		{
			m_currTouchCount++;
		
			if (m_currTouchCount == targetDigit)
			{
				m_correctDigits = nextDigitIndexToCheck;
				m_currTouchCount = 0;
				return true;
			}
		}
		else if(	(Input.GetKeyUp(KeyCode.A) && key != KeyCode.A) ||
				(Input.GetKeyUp(KeyCode.W) && key != KeyCode.W) ||
				(Input.GetKeyUp(KeyCode.D) && key != KeyCode.D) ||
				(Input.GetKeyUp(KeyCode.S) && key != KeyCode.S))
		{
				m_correctDigits = 0;
				m_currTouchCount = 0;
		}
		
		return false;
	}
}

/*
 * Scene bootstrap that adds a trick or race level controller to its object, applying any static
 * type override and start pose set before the load, and then removes itself. In the Menu scene it
 * only clears those overrides.
 */
using UnityEngine;

public class GUILevelCreator : MonoBehaviour
{
	public enum GUIType
	{
		TRICK,
		RACE,
		UNDEFINED
	}

	public GUIType m_guiType;

	public float m_levelTime;

	/// <summary>
	/// Set from outside before a load to replace the inspector choice; UNDEFINED keeps m_guiType.
	/// </summary>
	public static GUIType s_overrideGUIType = GUIType.UNDEFINED;

	private static Vector3 s_startPos;
	private static Quaternion s_startRot;
	private static bool s_isStartPosSet = false;
	private static bool s_isStartRotSet = false;

	public static void SetSpecificStartPosition(Vector3 pSpecificStartPosition)
	{
		s_isStartPosSet = true;
		s_startPos = pSpecificStartPosition;
	}


	public static void SetSpecificStartRotation(Quaternion pSpecificStartRotation)
	{
		s_isStartRotSet = true;
		s_startRot = pSpecificStartRotation;
	}
	
	private void Awake()
	{
		if (Application.loadedLevelName == "Menu")
		{
			s_overrideGUIType = GUIType.UNDEFINED;
			s_isStartPosSet = false;
			s_isStartRotSet = false;
			Destroy(this);
			return;
		}

		if (s_overrideGUIType != GUIType.UNDEFINED)
		{
			m_guiType = s_overrideGUIType;
		}

		// A pose override applies only if an object tagged Player exists.
		if (s_isStartPosSet || s_isStartRotSet)
		{
			GameObject playerGO = GameObject.FindWithTag("Player");
			if (playerGO != null)
			{
				if (s_isStartPosSet)
				{
					playerGO.transform.position = s_startPos;
				}
				if (s_isStartRotSet)
				{
					playerGO.transform.rotation = s_startRot;
				}
			}
		}
		
		switch (m_guiType)
		{
		case GUIType.TRICK:
			GUITrickLevel trickLvl = gameObject.AddComponent<GUITrickLevel>();
			trickLvl.LevelTime = m_levelTime;

			// Called directly right after AddComponent, so the new controller resets level state
			// before its Start runs.
			trickLvl.OnLevelWasLoaded(Application.loadedLevel);
			break;

		case GUIType.RACE:
			GUIRaceLevel raceLvl = gameObject.AddComponent<GUIRaceLevel>();
			raceLvl.LevelTime = m_levelTime;
			
			raceLvl.OnLevelWasLoaded(Application.loadedLevel);
			break;
		}
		
		// UNDEFINED adds no controller. The static overrides stay set until the Menu scene clears
		// them, so they also apply on restarts.
		Destroy(this);
	}
}

/*
 * Keeps quality and volume settings in static fields that are loaded once from the Database, and
 * each setter writes the new value back to the Database before applying it.
 */
using UnityEngine;

public class GUISettings
{
	/// <summary>
	/// Adding 0.01 before truncating keeps a stored float just under a whole number from dropping a
	/// level, e.g. 2.9999 becomes 3.
	/// </summary>
	private static int s_qualityLevel = (int)(Database.Instance.GetFloat(Database.Variable.QUALITY, DatabaseHelper.GetInitialQuality())+0.01f);
	public static int Quality
	{
		get { return s_qualityLevel; }
		set
		{
			Database.Instance.SetFloat(Database.Variable.QUALITY, value);
			s_qualityLevel = value;	
		}
	}

	private static float s_volume = Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME, 0.75f);
	public static float Volume
	{
		get { return s_volume; }
		set
		{
			Database.Instance.SetFloat(Database.Variable.GENERAL_VOLUME, value);
			s_volume = value;
			AudioListener.volume = s_volume;
		}
	}

	private static float s_volumeMusic = Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME_MUSIC, 0.4f);
	public static float VolumeMusic
	{
		get { return s_volumeMusic; }
		set
		{
			Database.Instance.SetFloat(Database.Variable.GENERAL_VOLUME_MUSIC, value);
			s_volumeMusic = value;
			MusicPlayer.Instance.Volume = s_volumeMusic;
		}
	}
}

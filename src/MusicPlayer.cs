/*
 * Streams background music from the network and shows a short caption when a track starts or an
 * error occurs. Update acts as a state machine: it first downloads a playlist of
 * "file|description" entries, then draws tracks at random without repeats. It starts a track once
 * part of it has downloaded, and fetches the next track while the current one plays. Any download
 * error stops playback and keeps the player idle until Play is called again. Nothing at all
 * happens while the volume is 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class MusicPlayer : MonoBehaviour
{
    /// <summary>
    /// The caption stays visible for 1.38 / 0.25 = 5.52 seconds.
    /// </summary>
    private const float SHOW_INFO_TIME = 1.38f / 0.25f;
    private string[] m_playList;
    private WWW m_nextClip;
    private string m_nextClipDescr;
    private string m_currentClipDescr;
    private List<string> m_shuffleList;
    private AudioSource m_source;
    private bool m_isPlaying;
    private bool m_isPreloading;
    private bool m_isError;
    /// <summary>
    /// Starts far in the past so that no caption is shown before the first track or error.
    /// </summary>
    private float m_lastClipStartTime = -999.0f;
    private string m_errorMessage = string.Empty;

    private static MusicPlayer s_instance = null;
    public static MusicPlayer Instance
    {
        get
        {
            // Creates the player on first use on its own object that survives scene loads, so the
            // same music goes on across levels.
            if (s_instance == null)
            {
                GameObject goMusicPlayer = new GameObject("MusicPlayer");
                DontDestroyOnLoad(goMusicPlayer);
                s_instance = goMusicPlayer.AddComponent<MusicPlayer>();
            }

            return s_instance;
        }
    }

    public float Volume { get { return m_source.volume; } set { m_source.volume = value; } }

    public void Play()
    {
        m_isPlaying = true;
        m_isError = false;
    }

    private void Awake()
    {
        useGUILayout = false;
        m_source = gameObject.AddComponent<AudioSource>();
        m_source.playOnAwake = false;

        Volume = GUISettings.VolumeMusic;
    }

    private void Update()
    {
        // An error stops all work until Play clears it. A volume of 0 pauses fetching and
        // switching to new tracks.
        if (m_isError || Volume == 0)
        {
            //nothing to do...
            return;
        }

        // The playlist has to load before anything else. Entries are split on "<br>", and empty
        // pieces are dropped.
        if (m_playList == null)
        {
            if (m_nextClip == null)
            {
                m_nextClip = new WWW(Urls.MUSIC_PLAYLIST_URL);
            }

            if (m_nextClip.isDone)
            {
                if (string.IsNullOrEmpty(m_nextClip.error))
                {
                    string result = m_nextClip.text;
                    m_playList = result.Split(new string[] { "<br>" }, System.StringSplitOptions.RemoveEmptyEntries);
                    m_shuffleList = new List<string>(m_playList);
                    m_nextClip = null;
                }
                else
                {
                    m_isError = true;
                    m_errorMessage = "Music Player Error\nPlay list is unavailable!";
                    m_lastClipStartTime = Time.realtimeSinceStartup;
                    m_nextClip = null;
                    m_source.Stop();
                }
            }
        }
        else if (m_isPlaying)
        {
            if (m_nextClip == null)
            {
                // Each track is drawn at random and removed, so no track repeats until all of them
                // have played.
                int index = UnityEngine.Random.Range(0, m_shuffleList.Count);
                // When every track has played, the list is refilled; the last played track is
                // removed once so it does not repeat right away, unless it is the only one.
                if (m_shuffleList.Count == 0)
                {
                    m_shuffleList.AddRange(m_playList);
                    // m_nextClipDescr still holds the last drawn track, which is found by its
                    // description so that it can be removed.
                    index = m_shuffleList.FindIndex(delegate(string track) { return m_nextClipDescr == track.Split('|')[1].Replace("\\n", "\n"); });
                    if (index != -1 && m_shuffleList.Count > 1)
                    {
                        m_shuffleList.RemoveAt(index);
                    }
                    index = UnityEngine.Random.Range(0, m_shuffleList.Count);
                }
                // Token 0 is the file name and token 1 the caption. The literal text \n in the
                // caption becomes a line break.
                string[] tokens = m_shuffleList[index].Split('|');
                m_nextClip = new WWW(Urls.MUSIC_URL + tokens[0] + Urls.MUSIC_EXTENSION);
                m_nextClipDescr = tokens[1].Replace("\\n", "\n");
                m_shuffleList.RemoveAt(index);

                m_isPreloading = true;
            }
            else if (!m_source.isPlaying)
            {
                if (string.IsNullOrEmpty(m_nextClip.error))
                {
                    // Playback starts once more than 35% has downloaded, and the rest streams
                    // while the clip plays.
                    if (m_nextClip.progress > 0.35f)
                    {
                        AudioClip clip = m_nextClip.GetAudioClip(false, true);
                        // The caption is updated only when the clip actually changes, so replaying
                        // the same clip keeps its description.
                        if (m_source.clip != clip)
                        {
                            m_currentClipDescr = m_nextClipDescr;
                            m_source.clip = clip;
                        }
                            
                        m_source.Play();
                        m_lastClipStartTime = Time.realtimeSinceStartup;
                        m_isPreloading = false;
                    }
                }
                else
                {
                    m_isError = true;
                    m_errorMessage = "Music Player Error\nClip is unavailable!";
                    m_lastClipStartTime = Time.realtimeSinceStartup;
                    m_nextClip = null;
                    m_source.Stop();
                }
            }
            else if (!m_isPreloading && m_nextClip.isDone)
            {
                m_nextClip = null;
            }
        }
    }

    private void OnGUI()
    {
        // Draws on top of other GUI, because the depth is -999, for 5.52 seconds after the last
        // start time, showing either the error or the current track.
        if (m_lastClipStartTime + SHOW_INFO_TIME > Time.realtimeSinceStartup)
        {
            GUI.depth = -999;
            GUI.skin = (GUISkin) Resources.Load("FBGUISkin");
            GUI.matrix = GUIConst.GUI_MATRIX;
            if (m_isError)
            {
                GUI.Label(GUIConst.MF_MUSIC_INFO_RECT, m_errorMessage, "MusicInfoError");
            }
            else
            {
                GUI.Label(GUIConst.MF_MUSIC_INFO_RECT, "Music:\n" + m_currentClipDescr, "MusicInfo");
            }
        }
    }
}

using UnityEngine;

public class PictureVideoPlayer : MonoBehaviour
{
	/// <summary>
	/// Created on first access and kept alive across scene loads, so one player serves every scene.
	/// </summary>
	public static PictureVideoPlayer Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = new GameObject("PictureVideoPlayer");
				DontDestroyOnLoad(go);
				s_instance = go.AddComponent<PictureVideoPlayer>();
			}
			return s_instance;
		}
	}
	
	public float REFRESH_TIME
	{
		get
		{
			// In scene 0, downloads advance almost every frame. In other scenes they advance every
			// 0.25 s to limit the load during play.
			if (Application.loadedLevel == 0)
			{
				return REFRESH_TIME_MENU;
			}
			
			return REFRESH_TIME_GAME;
		}
	}
	
	// Obrázek zobrazený během načítání
	private const string LOADING_IMAGE = "Textures/Adds/alrotia_cube";
	
	// Každé x vteřin dostahujeme data z webu - ber to jako hodnotu pro statický FPS.
	private const float REFRESH_TIME_MENU = 0.001f;
	private const float REFRESH_TIME_GAME = 0.25f;
	
	// Frekvence, jakou se vykreslují snímky = FPS které vykresluje
	private const float FRAME_RATE = 25;
	
	// FPS na jaké předpokládáme že je videozáznam původně nahraný
	private const float FRAME_TIME = (1/FRAME_RATE);
	
	private float m_lastRefreshTime = 0;
	private int m_currClipIndex = 0;
	private int m_currFrameIndex = 0;
	private float m_frameTime = 0;
	private bool m_allClipsLoaded = false;
	
	private abstract class Clip
	{
		public Texture[] m_textures;		
		public bool		 m_isReady = false;
		public bool		 m_isFailed = false;
		
		abstract public void UpdateLoadingState();
	}
	
	private class IntroClip : Clip
	{
		public IntroClip()
		{
			const int LOGO_TIME = 40;
			
			// 120 frames, 40 per image. At 25 FPS each image shows for 1.6 s.
			m_textures = new Texture[LOGO_TIME*3];
			
			for(int i = 0; i < LOGO_TIME; ++i)
			{
				m_textures[i] = (Texture)Resources.Load(LOADING_IMAGE);
			}
			
			for(int i = LOGO_TIME; i < LOGO_TIME*2; ++i)
			{
				m_textures[i] = (Texture)Resources.Load("Textures/Adds/gglogo");
			}
			
			for(int i = LOGO_TIME*2; i < LOGO_TIME*3; ++i)
			{
				m_textures[i] = (Texture)Resources.Load("Textures/hbfacelogo");
			}
			
			// Ready at construction. GetCurrentPicture relies on this when it wraps back to clip
			// 0.
			m_isReady = true;
		}
		
		public override void UpdateLoadingState()
		{
			// Hardcoded, no need to update
		}
	}
	
	private class WWWClip : Clip
	{
		/// <summary>
		/// Downloads numbered frames as index.jpg under the folder URL. How many run at once, and
		/// how many frames apart textures are taken, depend on the scene.
		/// </summary>
		const int MAX_STREAMS_MENU		= 3;
		const int MAX_STREAMS_GAME		= 1;
		const int TEX_IDLE_FRAMES_MENU	= 1;
		const int TEX_IDLE_FRAMES_GAME	= 3;
		WWW[] m_streams;
		string m_folderURL;
		
		int m_lastTexLoadFrame = 0;
		
		public WWWClip(string pFolderURL, int pPictureCount)
		{
			m_folderURL		= pFolderURL;
			m_textures		= new Texture[pPictureCount];
			m_streams		= new WWW[pPictureCount];
		}
		
		int MAX_STREAMS
		{
			get
			{
				if (Application.loadedLevel == 0)
				{
					return MAX_STREAMS_MENU;
				}
				
				return MAX_STREAMS_GAME;
			}
		}
		
		int TEX_IDLE_FRAMES
		{
			get
			{
				if (Application.loadedLevel == 0)
				{
					return TEX_IDLE_FRAMES_MENU;
				}
				
				return TEX_IDLE_FRAMES_GAME;
			}
		}
	
		override public void UpdateLoadingState()
		{
			if (m_isFailed || m_isReady)
			{
				return;
			}
			
			bool anyStreamReady = false;
			
			int firstNullStream = -1;
			int streamsInProgress = 0;
			
			for(int i = 0; i < m_streams.Length; ++i)
			{
				// The scan stops at the first slot not yet requested. Later slots are only started
				// from there.
				if (m_textures[i] == null)
				{
					if (m_streams[i] == null)
					{
						// Start loading new stream - remember which we last requested
						firstNullStream = i;
						
						break;
					}
					else if (!m_streams[i].isDone)
					{
						// See how many are currently loading
						++streamsInProgress;
					}
					else if (m_streams[i].error != null)
					{
						// Error while loading
						m_isFailed = true;
						// One failed download marks the whole clip failed, and it is never
						// retried.
						Debug.Log("PictureVideoPlayer: Clip: " + m_streams[i].error);
					}
					else
					{
						// Time to load a texture?
						if (Application.loadedLevel == 0 && m_lastTexLoadFrame + TEX_IDLE_FRAMES < Time.frameCount)
						{
							// Copy texture from stream
							m_textures[i] = m_streams[i].texture;

							// Force to keep in Mem
							Object.DontDestroyOnLoad(m_textures[i]);
							// The download is no longer needed
							m_streams[i] = null;
							
							// Remember the frame we last scheduled load
							m_lastTexLoadFrame = Time.frameCount;
						}
						else
						{
							// Too early to load
							anyStreamReady = true;
						}
					}
				}
			}
			
			// Load new stream
			if (firstNullStream != -1)
			{
				// Starts enough new downloads to fill the free slots. For example, in the menu
				// with 1 in progress, 2 are started.
				int loadTo = MAX_STREAMS - streamsInProgress;
				
				if (loadTo > 0)
				{
					for(int i = 0; i < loadTo && (firstNullStream + i) < m_streams.Length; ++i)
					{
						m_streams[i + firstNullStream] = new WWW(m_folderURL + (i + firstNullStream) + ".jpg");
					}
				}
			}
			else if (streamsInProgress == 0 && !anyStreamReady)
			{
				// All done loading
				m_isReady = true;
			}
		}
	}
	
	private Clip[] m_clipList;
	
    void Awake () 
	{
		m_frameTime = Time.realtimeSinceStartup;
		
		m_clipList = new Clip[5];
		
		m_clipList[0] = new IntroClip();
		m_clipList[1] = new WWWClip("http://media.example/GameVideos/RiderA1/", 115);
		m_clipList[2] = new WWWClip("http://media.example/GameVideos/RiderA2/", 148);
		m_clipList[3] = new WWWClip("http://media.example/GameVideos/RiderB1/", 63);
		m_clipList[4] = new WWWClip("http://media.example/GameVideos/RiderB2/", 76);
	}
 	
	void Update() 
	{
		// Only the first clip that is neither ready nor failed is advanced per refresh, so clips
		// load strictly in order.
		if ((!m_allClipsLoaded && m_lastRefreshTime + REFRESH_TIME < Time.realtimeSinceStartup))
		{
			for(int i = 0; i < m_clipList.Length; ++i)
			{
				if (!m_clipList[i].m_isReady && !m_clipList[i].m_isFailed)
				{
					m_clipList[i].UpdateLoadingState();
						
					break;
				}
				else if (i == m_clipList.Length - 1)
				{
					// Reached only when every clip, including the last, is ready or failed.
					// Polling then stops for good.
					m_allClipsLoaded = true; 
				}
			}
			
			m_lastRefreshTime = Time.realtimeSinceStartup;
		}
	}
	
	private static PictureVideoPlayer s_instance = null;
	
	public void Pause()
	{
		// Resets the frame clock so time spent paused is not caught up as a burst of frames.
		m_frameTime = Time.realtimeSinceStartup;		
	}
	
	public Texture GetCurrentPicture()
	{
		if (!m_clipList[0].m_isReady)
		{
			// Holding the clock here keeps the intro from skipping ahead once it becomes ready.
			m_frameTime = Time.realtimeSinceStartup;		

			// Not even first clip ready!
			return (Texture)Resources.Load(LOADING_IMAGE);
		}

		// Change pictures in desired FPS
		while(m_frameTime + FRAME_TIME < Time.realtimeSinceStartup)
		{
			// Steps in fixed 0.04 s frames. After a long gap it advances several frames in one
			// call.
			m_frameTime += FRAME_TIME;
			++m_currFrameIndex;

			// Change active clip?
			if (m_currFrameIndex >= m_clipList[m_currClipIndex].m_textures.Length) 
			{
				// No more frames left in this clip? Try showing the next one
				m_currFrameIndex = 0;
				++m_currClipIndex;
				// Clips still loading or failed are skipped.
				while(m_currClipIndex < m_clipList.Length && !m_clipList[m_currClipIndex].m_isReady)
				{
					// Skip those that are still loading
					++m_currClipIndex;
				}

				// Remembered where clips ends - start from 0 now
				if (m_currClipIndex == m_clipList.Length)
				{
					// Clip 0 is always ready, so wrapping to it always yields a valid frame.
					m_currClipIndex = 0;
				}
			} // End of switching to new clip
		} // End of switching showed pictures

		return m_clipList[m_currClipIndex].m_textures[m_currFrameIndex];
	}
}

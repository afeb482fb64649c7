/*
 * Drives a screen renderer through a repeating cycle of noise and video clips, and shows a level
 * preview slideshow that overrides the cycle. Each clip is a TVClip that supplies a material and a
 * done flag. Update swaps the renderer's shared material between the noise clip and the current
 * idle clip, and moves to the next idle clip after each video. ShowLevelPreview and
 * HideLevelPreview switch the slideshow in and out, and Start must run first to set up the
 * renderer, the noise and the clip list.
 */
using UnityEngine;

public class TV : MonoBehaviour
{
	/// <summary>
	/// Start begins playback, Update polls IsDone, GetCurrent returns the material to show, and
	/// Stop halts playback.
	/// </summary>
	private abstract class TVClip
	{
		public abstract bool IsDone{ get; }
		public abstract void Start();
		public abstract void Stop(); 
		public abstract Material GetCurrent();
	}

	private class TVNoiseClip : TVClip
	{
		private Material mNoiseMat;
		private float mStartTime;

		public override bool IsDone
		{
			// Uses real time, so the noise still ends after 2.5 seconds when the time scale is
			// zero.
			get { return (Time.realtimeSinceStartup - mStartTime) > 2.5f; }
		}
		
		public override void Start()
		{
			mStartTime = Time.realtimeSinceStartup;
		}
		
		public override void Stop()
		{}

		public override Material GetCurrent()
		{
			if (mNoiseMat == null)
			{
				// Instantiated once and then reused, so the offset changes below touch only this
				// copy and not the loaded asset.
				mNoiseMat = (Material)Object.Instantiate(Resources.Load("Materials/Noise"));
			}

			// GetCurrent is called every frame in Update, so a new random offset makes the noise
			// jump each frame.
			mNoiseMat.mainTextureOffset = Random.insideUnitCircle;
			return mNoiseMat;
		}
	}
	
	private class TVVidClip : TVClip
	{
		private MovieTexture mTex;
		private Material mMat;

		public TVVidClip(string resourcePath)
		{
			mMat = (Material)Object.Instantiate(Resources.Load(resourcePath));
			mTex = (MovieTexture)mMat.mainTexture;
		}
		
		public override bool IsDone
		{
			get { return !mTex.isPlaying; }
		}
		
		public override void Start()
		{
			mTex.Play();
		}
		
		public override void Stop()
		{
			mTex.Stop();
		}
		
		public override Material GetCurrent()
		{
			return mMat;
		}
	}

	private class TVVidClipStay : TVVidClip
	{
		public TVVidClipStay(string resourcePath, float stayTime) : base(resourcePath)
		{
			mStayTime = stayTime;
		}
		
		/// <summary>
		/// After the video ends, its last state is held for mStayTime. The first done poll loads
		/// the countdown, and later polls subtract deltaTime. With 1.5 the clip reports done about
		/// 1.5 seconds after the movie stops.
		/// </summary>
		public override bool IsDone
		{
			get 
			{
				if (base.IsDone)
				{
					if (mTimeToStay == -1.0f)
					{
						mTimeToStay = mStayTime;
					}
					else 
					{
						mTimeToStay -= Time.deltaTime;
					}
					
					return mTimeToStay < 0.0f;
				}
				return false;
			}
		}
		
		public override void Start ()
		{
			base.Start();
			// The value -1 means the countdown has not started, so each replay waits the full stay
			// time again.
			mTimeToStay = -1.0f;
		}
		
		private float mStayTime = 1.0f;
		private float mTimeToStay = -1.0f;
	}
	
	private class LevelClip : TVClip
	{
		public LevelClip(string levelName)
		{
            m_mat = new Material(Shader.Find("Unlit/Texture"));

			// Loads textures named levelName followed by 0, 1, 2 and so on, stopping at the first
			// missing index, so a gap ends the list.
			int counter = 0;
			string previewPath = "Textures/Level Preview/" + levelName;
			System.Collections.Generic.List<Texture2D> list = new System.Collections.Generic.List<Texture2D>();
			Texture2D tex = (Texture2D)Resources.Load(previewPath + counter);
			while (tex != null)
			{	
				list.Add(tex);
				++counter;
				tex = (Texture2D)Resources.Load(previewPath + counter);
			}

			m_previews = list.ToArray();
		}

		public override bool IsDone
		{
			// Never done; the preview stays until HideLevelPreview clears it.
			get { return false; }
		}

		private const float IMAGE_TIME = 2.25f;
		
		private Texture2D[] m_previews;
        private Material m_mat;
		private int m_currIndex;
		private float m_nextImageTime;

		public override void Start()
		{}

		public override void Stop()
		{}

		public override Material GetCurrent()
		{
			// m_nextImageTime starts at 0, so the first call switches at once, and the index is
			// raised before use. With 3 images the order is 1, 2, 0, 1, with 2.25 seconds each.
			// With no images the material gets no texture.
			if (m_previews.Length > 0 && m_nextImageTime < Time.realtimeSinceStartup)
			{
				m_nextImageTime = Time.realtimeSinceStartup + IMAGE_TIME;
				
				++m_currIndex;
				if (m_currIndex >= m_previews.Length)
				{ 
					m_currIndex = 0;
				}

			    m_mat.mainTexture = m_previews[m_currIndex];
			}
			return m_mat;
		}
	}

	private TVClip mLevelClip;
	
	private TVNoiseClip mNoise;
	private TVClip[] mIdleClips;
	
	private int mCurrIdleClipIndex;
	
	private Renderer mRenderer;
	
	// Use this for initialization
	void Start () 
	{
		mRenderer = renderer;
		if (mRenderer == null)
		{
			Debug.LogError("TV has no renderer attached!");
			Destroy(this);
			return;
		}
		
		mNoise = new TVNoiseClip();
		
		mIdleClips = new TVClip[2];
		mIdleClips[0] = new TVVidClipStay("TV/AlrotiaGermanyVidMat", 1.5f);
		mIdleClips[1] = new TVVidClip("TV/FBvidMat");
			
		mNoise.Start();
		// The cycle always opens with noise.
		mRenderer.sharedMaterial = mNoise.GetCurrent();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (mLevelClip != null)
		{
			mRenderer.sharedMaterial = mLevelClip.GetCurrent();
		}
		else if (mRenderer.sharedMaterial == mNoise.GetCurrent())
		{
			if (mNoise.IsDone)
			{
				mIdleClips[mCurrIdleClipIndex].Start();
				mRenderer.sharedMaterial = mIdleClips[mCurrIdleClipIndex].GetCurrent();
			}
			else
			{
				mRenderer.sharedMaterial = mNoise.GetCurrent();
			}			
		}
		else
		{
			// After an idle clip finishes, the index moves to the next clip and wraps, so with two
			// clips the order is noise, 0, noise, 1, noise, 0.
			if (mIdleClips[mCurrIdleClipIndex].IsDone)
			{
				mIdleClips[mCurrIdleClipIndex].Stop();
				
				++mCurrIdleClipIndex;
				if (mCurrIdleClipIndex >= mIdleClips.Length)
				{
					mCurrIdleClipIndex = 0;
				}
				
				mNoise.Start();
				mRenderer.sharedMaterial = mNoise.GetCurrent();
			}
		}
	}
	
	public void ShowLevelPreview(string levelName)
	{
		// Each LevelClip creates its own material, so the old one is destroyed before it is
		// replaced.
		if (mLevelClip != null) Destroy(mLevelClip.GetCurrent());
		mLevelClip = new LevelClip(levelName);
	}
	
	public void HideLevelPreview()
	{
		if (mLevelClip != null) Destroy(mLevelClip.GetCurrent());
		mLevelClip = null;
		
		// The idle cycle starts again from noise; the idle index stays where it was.
		mNoise.Start();
		mRenderer.sharedMaterial = mNoise.GetCurrent();
	}
}

/*
 * Plays one looping, frame-by-frame control animation: a texture per frame, plus a description
 * below it showing key labels or arrow-pad images for that frame. The constructor loads every
 * frame texture from Resources and builds one DescrRenderer per frame. It grows the element's box
 * so the tallest description fits inside. DrawActive advances frames by Time.realtimeSinceStartup,
 * which ignores time scaling. It then draws the box, the image, an overlay, the name label and the
 * current frame's description, optionally under an extra GUI matrix.
 */
using UnityEngine;

public class GUIMyControlsAnim : GUIMyElement
{
	public Matrix4x4 mGUIMatrix=Matrix4x4.identity;
	private Rect mImgRect;
	private Texture2D[] mImgTex;
	private DescrRenderer[] mDescRenderer;
	
	private float[] mDurations;
	private int mCurrFrame;
	private float mTimer;
	private float mLastRealtimeSinceStartup;
	
	public GUIMyControlsAnim(string pAnimName,string[] pImgNames,string[] pDesc,float[] pDurations):base(new Rect(),pAnimName,true)
	{
		mImgRect=new Rect(272,GUIConst.MF_WINDOW_TITLE_RECT.yMax+10,GUIConst.CONTROLS_IMG_SIZE,GUIConst.CONTROLS_IMG_SIZE);
		
		// The box is the image rect grown by 5 px to the left, right and top. Its bottom is set
		// once descriptions are measured, then extended by 5 px.
		rect=new Rect(mImgRect);
		rect.xMin-=5;
		rect.xMax+=5;
		rect.yMin-=5;
		
		
		mDurations=pDurations;
		
		//Create Imgs and Descriptions
		mImgTex=new Texture2D[pImgNames.Length];
		mDescRenderer=new DescrRenderer[pImgNames.Length];
		for(int i=0;i<pImgNames.Length;i++)
		{
			mImgTex[i]=(Texture2D)Resources.Load("Textures/Controls/"+pImgNames[i]);
			mDescRenderer[i]=new DescrRenderer(mImgRect,pDesc[i]);
			rect.yMax=Mathf.Max(rect.yMax,mDescRenderer[i].yMax);
		}
		rect.yMax+=5;
		
		mLastRealtimeSinceStartup=Time.realtimeSinceStartup;
	}
	
	public override void DrawActive (GUIBase parent)
	{	
		// Both timing and drawing happen on Repaint only, so layout and input events neither draw
		// nor advance the clock.
		if(Event.current.type==EventType.Repaint)
		{
			
		Matrix4x4 oldGUIMatrix=GUI.matrix;
		
		if(mGUIMatrix!=Matrix4x4.identity)
		{
			GUI.matrix*=mGUIMatrix;
		}
		
		GUI.Box(rect,string.Empty);
		
		// After more than 1.5 s without a repaint, the animation restarts at frame 0. The stored
		// time is pushed 1 s ahead, so the next branch adds no time for one second and frame 0 is
		// held that much longer.
		if(mLastRealtimeSinceStartup<Time.realtimeSinceStartup-1.5f)
		{
			mTimer=0;
			mCurrFrame=0;
			mLastRealtimeSinceStartup=Time.realtimeSinceStartup+1f;
		}
		else if(mLastRealtimeSinceStartup<Time.realtimeSinceStartup)
		{
			mTimer+=Time.realtimeSinceStartup-mLastRealtimeSinceStartup;
			mLastRealtimeSinceStartup=Time.realtimeSinceStartup;
		}
		
		// The animation advances at most one frame per repaint. Time beyond the duration is
		// dropped because mTimer resets to 0.
		if(mTimer>mDurations[mCurrFrame])
		{
			mTimer=0;
			mCurrFrame++;
			if(mCurrFrame>=mImgTex.Length)
				mCurrFrame=0;
		}
		
		GUI.DrawTexture(mImgRect,mImgTex[mCurrFrame]);
		GUI.Box(mImgRect,string.Empty,"ControlsImgOverlay");
		GUI.Label(mImgRect,text,"ControlsNameLabel");
		
		mDescRenderer[mCurrFrame].Draw();

		if(mGUIMatrix!=Matrix4x4.identity)
		{
			GUI.matrix=oldGUIMatrix;
		}
		
		}
	}
	
	//Inner CLASS for Description Rendering: Splits Textures and Text apart to display them below the image
	private class DescrRenderer
	{
		private Rect[] mDescRect;
		private Texture2D[] mDescTex;
		private string[] mDescText;
		private string mDescTextStyle;
		
		private float mYMax=0;
		
		public float yMax{get {return mYMax;} }
		
		/// <summary>
		/// Splits the description on '|'. A part containing "Key" becomes a text label with "Key"
		/// and "Down" removed, and Jump, Slide and Grab are mapped to Space, Ctrl and V. Any other
		/// part is loaded as a texture of that name. Each rect is centered under the image, 5 px
		/// below it.
		/// </summary>
		public DescrRenderer(Rect imgRect,string pDesc)
		{
			string[] descStrings=pDesc.Split('|');
			mDescTex=new Texture2D[descStrings.Length];
			mDescRect=new Rect[descStrings.Length];
			mDescText=new string[descStrings.Length];
			
			for(int i=0;i<descStrings.Length;i++)
			{
				if(descStrings[i].Contains("Key"))
				{
					mDescTex[i]=null;
					mDescText[i]=descStrings[i].Replace("Key",string.Empty).Replace("Down",string.Empty);
					switch(mDescText[i])
					{
					case "Jump":
						mDescText[i]="Space";
						break;
					case "Slide":
						mDescText[i]="Ctrl";
						break;
					case "Grab":
						mDescText[i]="V";
						break;
					}

					
					
					// A single style is shared by all parts of a description, so the last key part
					// decides whether the "down" style is used.
					mDescTextStyle=descStrings[i].Contains("Down")?"ControlsKeyDownLabel":"ControlsKeyLabel";
					
					// The size is always measured with ControlsKeyLabel, even when the down style
					// is chosen; the rect then adds 6 px of width and 2 px of height.
					Vector2 descTextSize=GUIConst.FBGUISkin.GetStyle("ControlsKeyLabel").CalcSize(new GUIContent(mDescText[i]));
					mDescRect[i]=new Rect(imgRect.center.x-descTextSize.x*0.5f,imgRect.yMax+5,descTextSize.x+6,descTextSize.y+2);
				}
				else
				{
					mDescText[i]=null;
					mDescTex[i]=(Texture2D)Resources.Load("Textures/Controls/"+descStrings[i]);
					mDescRect[i]=new Rect(imgRect.center.x-mDescTex[i].width*0.5f,imgRect.yMax+5,mDescTex[i].width,mDescTex[i].height);
				}

				mYMax=Mathf.Max(mYMax,mDescRect[i].yMax);
			}
			
			ArrangeRects();
		}
		
		/// <summary>
		/// Bottom-aligns the parts: any rect whose bottom is above the lowest one is moved so its
		/// bottom sits 2 px above mYMax. With exactly two parts, each is pushed outward in
		/// proportion to the other's width. For example, widths 30 and 70 give an offset of 55, so
		/// part 0 moves left by 38.5 and part 1 right by 16.5, leaving a 5 px gap.
		/// </summary>
		private void ArrangeRects()
		{
			if(mDescRect.Length>1)
			{
				for(int i=0;i<mDescRect.Length;i++)
				{
					if(mDescRect[i].yMax!=mYMax)
					{
						mDescRect[i].y+=mYMax-mDescRect[i].yMax-2;
					}
				}
			}
			
			if(mDescRect.Length==2)
			{
				//Arrange in center
				float componentWidth=mDescRect[0].width + mDescRect[1].width;
				float centerOffset=componentWidth*0.5f + 5;	
				
				mDescRect[0].x-=centerOffset * (mDescRect[1].width / componentWidth);
				mDescRect[1].x+=centerOffset * (mDescRect[0].width / componentWidth);
			}
		}
		
		public void Draw()
		{
			for(int i=0;i<mDescRect.Length;i++)
			{
				if(mDescTex[i]!=null)
				{
					GUI.DrawTexture(mDescRect[i],mDescTex[i]);
				}
				else
				{
					// Text parts are drawn with the one shared mDescTextStyle.
					GUI.Box(mDescRect[i],mDescText[i],mDescTextStyle);	
				}
			}
		}
	}
}

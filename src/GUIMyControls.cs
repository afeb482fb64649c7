/*
 * Shows a browsable set of four control animations with "<<" and ">>" buttons that step between
 * them. The constructor builds the animations and measures the bounding box of their rects. It
 * places the two buttons just outside that box's left and right edges, and their delegates change
 * the shared index mCurrAnim. DrawActive draws only the animation at that index, then sets which
 * buttons are active so neither can move past either end of the array.
 */
using UnityEngine;

public class GUIMyControls : GUIMyElement
{
	public GUIMyControlsAnim[] mAnimArray;
	private int mCurrAnim=0;
	
	private GUIMyButton mBtnLeft;
	private GUIMyButton mBtnRight;
	
	public GUIMyControls():base(new Rect(),string.Empty,true)
	{
		// The array order is the browsing order, and index 0 is shown first because mCurrAnim
		// starts at 0.
		mAnimArray=new GUIMyControlsAnim[4];
		mAnimArray[0]=MOVEMENT_ANIM;
		mAnimArray[1]=AIR_TRICK_ANIM;
		mAnimArray[2]=SLIDE_TRICK_ANIM;
		mAnimArray[3]=GRAB_ANIM;
		
		//Calc Btn Rects
		Rect rUnion=new Rect(400,225,0,0);
		for(int i=0;i<mAnimArray.Length;i++)
		{
			rUnion.xMin=Mathf.Min(rUnion.xMin,mAnimArray[i].rect.xMin);
			rUnion.yMin=Mathf.Min(rUnion.yMin,mAnimArray[i].rect.yMin);
			rUnion.xMax=Mathf.Max(rUnion.xMax,mAnimArray[i].rect.xMax);
			rUnion.yMax=Mathf.Max(rUnion.yMax,mAnimArray[i].rect.yMax);
		}
		
		// The right button's left edge is 10 px past the union's right edge (center.x + width/2
		// equals xMax), and its top is at the union's vertical center.
		Rect rBtnRight=new Rect(rUnion.center.x+rUnion.width*0.5f+10,rUnion.center.y,GUIConst.CONTROLS_LR_BTN_SIZE,GUIConst.CONTROLS_LR_BTN_SIZE);
		mBtnRight=new GUIMyButton(rBtnRight,">>",delegate{mCurrAnim++;},true,"ControlsRLbtn");
		
		Rect rBtnLeft=new Rect(rBtnRight);
		// This mirrors the right button: x = xMin - 10 - button width, so the left button's right
		// edge sits 10 px left of the union.
		rBtnLeft.x=rUnion.center.x-rUnion.width*0.5f-10-rBtnRight.width;
		mBtnLeft=new GUIMyButton(rBtnLeft,"<<",delegate{mCurrAnim--;},true,"ControlsRLbtn");
	}
	
	/// <summary>
	/// Each of these properties builds a new instance, and loads its textures again, on every get.
	/// The name, description and duration arrays pair up by index, one entry per frame.
	/// </summary>
	public static GUIMyControlsAnim MOVEMENT_ANIM
	{
		get
		{
			return new GUIMyControlsAnim("Movement",
				new string[]{"MoveLeft","MoveRight","MoveForward","MoveStop"},
				new string[]{"ArrowPadLeft","ArrowPadRight","ArrowPadUp","ArrowPadDown"},
				new float[]{1.25f,1.25f,1.25f,1.25f});
		}
	}
	
	public static GUIMyControlsAnim AIR_TRICK_ANIM
	{
		get
		{
			return new GUIMyControlsAnim("Air Trick",
				new string[]{"Jump1","Jump2","Jump3","AirSpin1","AirSpin2","AirSpin3","AirSpin4","AirSpin5","AirSpin6","AirSpin7","AirSpin8","AirSpin9","Jump1"},
				new string[]{"KeyJump","KeyDownJump","ArrowPad","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPadLeft","ArrowPad","ArrowPad"},
				new float[]{1.0f,0.75f,0.5f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.25f});
		}
	}
	
	public static GUIMyControlsAnim SLIDE_TRICK_ANIM
	{
		get
		{
			return new GUIMyControlsAnim("Slide Trick",
				new string[]{"GroundSpin1","GroundSpin2","GroundSpin3","GroundSpin4","GroundSpin5","GroundSpin6","GroundSpin7","GroundSpin8","GroundSpin9","GroundSpin10","GroundSpin11"},
				new string[]{"KeySlide|ArrowPad","KeyDownSlide|ArrowPad","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeyDownSlide|ArrowPadLeft","KeySlide|ArrowPad"},
				new float[]{0.5f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.15f,0.50f});
		}
	}
	
	public static GUIMyControlsAnim GRAB_ANIM
	{
		get
		{
			return new GUIMyControlsAnim("Grab",
				new string[]{"Grab1","Grab2","Grab3","Grab4","Grab5"},
				new string[]{"KeyGrab","KeyDownGrab","KeyDownGrab","KeyDownGrab","KeyGrab"},
				new float[]{0.50f,0.35f,0.35f,0.35f,0.50f});
		}
	}
	
	
	public override void DrawActive (GUIBase parent)
	{
		
		Color oldColor=GUI.color;
		
		// Button activity is recomputed on each draw, after the animation. When isActive is false,
		// the base Draw turns GUI.enabled off around that button.
		mAnimArray[mCurrAnim].Draw(parent);
		
		// ">>" stays active only while a later animation exists; with four animations, index 3
		// deactivates it.
		mBtnRight.isActive=(mCurrAnim<mAnimArray.Length-1);
		if(!mBtnRight.isActive)
			GUI.color=GUIConst.DISABLED_COLOR;
		mBtnRight.Draw (parent);
		
		mBtnLeft.isActive=(mCurrAnim>0);
		// The left button sets its own color in both branches because GUI.color may still hold the
		// disabled tint from the right button.
		if(!mBtnLeft.isActive)
			GUI.color=GUIConst.DISABLED_COLOR;
		else
			GUI.color=oldColor;
		mBtnLeft.Draw (parent);
		
		GUI.color=oldColor;
	}
}

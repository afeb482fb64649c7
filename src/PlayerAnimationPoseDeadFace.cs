/*
 * Poses a head rig by writing fixed local positions and Euler rotations onto the first eleven
 * children of a given head bone. Apply picks one of two hard-coded value sets by whether the
 * bone's name starts with "Male", then overwrites each child's local transform in child-index
 * order. No state is kept between calls, so each call yields the same pose.
 */
using System;
using UnityEngine;

/// <summary>
/// A stateless pose whose only behaviour is the Apply override; its parameterless constructor sets
/// nothing.
/// </summary>
public class PlayerAnimationPoseDeadFace : PlayerAnimationPoseBase
{
	public PlayerAnimationPoseDeadFace()
	{
	}

	/// <summary>
	/// Matches children by index, not by name, so the head bone's child order must follow the
	/// layout these values were made for. With fewer than eleven children, GetChild throws partway
	/// through and the children already set keep their new values.
	/// </summary>
	public override void Apply(Transform HeadBone)
	{
		// Uses a prefix test, so a name such as "MaleHead" takes this branch and every other name,
		// including an empty one, takes the second set.
		if (HeadBone.name.StartsWith("Male"))
		{
			// Values are in the head bone's local space. A change to the head's scale or
			// orientation changes where they land in the world.
			Transform firstBone = HeadBone.GetChild(0);
			// Each child gets its position set before its rotation. The two are independent local
			// properties, so swapping them gives the same result.
			firstBone.localPosition = new Vector3(-0.05198072f, -0.06288904f, 0.1294018f);
			firstBone.localEulerAngles = new Vector3(74.99974f, 173.2735f, 43.84597f);
			Transform secondBone = HeadBone.GetChild(1);
			secondBone.localPosition = new Vector3(-0.05161868f, 0.07460056f, 0.1263434f);
			secondBone.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			Transform thirdBone = HeadBone.GetChild(2);
			thirdBone.localPosition = new Vector3(-0.1463144f, -0.06567477f, 0.1217158f);
			thirdBone.localEulerAngles = new Vector3(74.99981f, 173.2735f, 62.71418f);
			Transform fourthBone = HeadBone.GetChild(3);
			fourthBone.localPosition = new Vector3(-0.1233497f, 0.06590489f, 0.1244272f);
			fourthBone.localEulerAngles = new Vector3(284.9998f, 173.2733f, 357.5076f);
			Transform fifthBone = HeadBone.GetChild(4);
			fifthBone.localPosition = new Vector3(-0.08439846f, -0.05317338f, 0.08694354f);
			fifthBone.localEulerAngles = new Vector3(296.394f, 342.3223f, 94.27438f);
			// Shares its exact position with the fifth child and differs only in rotation.
			Transform sixthBone = HeadBone.GetChild(5);
			sixthBone.localPosition = new Vector3(-0.08439846f, -0.05317338f, 0.08694354f);
			sixthBone.localEulerAngles = new Vector3(270f, 32.91113f, 0f);
			Transform seventhBone = HeadBone.GetChild(6);
			seventhBone.localPosition = new Vector3(-0.08439985f, 0.05366018f, 0.08694279f);
			seventhBone.localEulerAngles = new Vector3(270f, 85.75008f, 0f);
			// Also shares its position with the seventh child and differs only in rotation.
			Transform eighthBone = HeadBone.GetChild(7);
			eighthBone.localPosition = new Vector3(-0.08439985f, 0.05366018f, 0.08694279f);
			eighthBone.localEulerAngles = new Vector3(301.3014f, 173.8996f, 277.8272f);
			Transform ninthBone = HeadBone.GetChild(8);
			ninthBone.localPosition = new Vector3(-0.03004212f, -0.0001138785f, 0.04597264f);
			ninthBone.localEulerAngles = new Vector3(270f, 138.797f, 0f);
			Transform tenthBone = HeadBone.GetChild(9);
			tenthBone.localPosition = new Vector3(0.007502654f, -0.04324226f, 0.0972126f);
			tenthBone.localEulerAngles = new Vector3(48.9379f, 121.0401f, 13.61651f);
			Transform eleventhBone = HeadBone.GetChild(10);
			eleventhBone.localPosition = new Vector3(-0.002996607f, 0.0457776f, 0.1269617f);
			eleventhBone.localEulerAngles = new Vector3(310.8734f, 130.7675f, 347.9081f);
		}
		else
		{
			// Every z offset in this set is negative, while every one in the first set is
			// positive, so the sets only suit the rig layout their branch selects.
			Transform firstBone = HeadBone.GetChild(0);
			firstBone.localPosition = new Vector3(-0.09961449f, 0.08319351f, -0.1239214f);
			firstBone.localEulerAngles = new Vector3(270f, 308.0557f, 0f);
			Transform secondBone = HeadBone.GetChild(1);
			secondBone.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			secondBone.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			Transform thirdBone = HeadBone.GetChild(2);
			thirdBone.localPosition = new Vector3(-0.1732441f, 0.06039495f, -0.1246797f);
			thirdBone.localEulerAngles = new Vector3(289.8464f, 5.438461f, 284.8366f);
			Transform fourthBone = HeadBone.GetChild(3);
			fourthBone.localPosition = new Vector3(-0.2038115f, -0.0587202f, -0.115401f);
			fourthBone.localEulerAngles = new Vector3(69.84629f, 5.169573f, 89.85798f);
			Transform fifthBone = HeadBone.GetChild(4);
			fifthBone.localPosition = new Vector3(-0.1342711f, 0.05627293f, -0.07085209f);
			fifthBone.localEulerAngles = new Vector3(56.95928f, 183.0414f, 255.0668f);
			// Sits close to the fifth child but not at the same position, unlike the matching pair
			// in the first set.
			Transform sixthBone = HeadBone.GetChild(5);
			sixthBone.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			sixthBone.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);
			Transform seventhBone = HeadBone.GetChild(6);
			seventhBone.localPosition = new Vector3(-0.132145f, -0.05684122f, -0.07186766f);
			seventhBone.localEulerAngles = new Vector3(82.52908f, 32.81565f, 37.97645f);
			Transform eighthBone = HeadBone.GetChild(7);
			eighthBone.localPosition = new Vector3(-0.1343392f, -0.05684333f, -0.07054224f);
			eighthBone.localEulerAngles = new Vector3(77.44123f, 164.6386f, 260.9051f);
			Transform ninthBone = HeadBone.GetChild(8);
			ninthBone.localPosition = new Vector3(-0.06415845f, -0.0004182916f, -0.02542557f);
			ninthBone.localEulerAngles = new Vector3(90f, 233.9022f, 0f);
			Transform tenthBone = HeadBone.GetChild(9);
			tenthBone.localPosition = new Vector3(-0.03163696f, 0.05304861f, -0.1323428f);
			tenthBone.localEulerAngles = new Vector3(270f, 275.1147f, 0f);
			Transform eleventhBone = HeadBone.GetChild(10);
			eleventhBone.localPosition = new Vector3(-0.03094574f, -0.05379879f, -0.1192823f);
			// Nothing is reset after the last write, so children past the eleventh keep whatever
			// transform they already had.
			eleventhBone.localEulerAngles = new Vector3(68.14147f, 337.9605f, 89.99996f);
		}
	}
}

/*
 * Drives a fixed skeletal pose by writing hard-coded local positions and Euler rotations directly
 * onto a Transform hierarchy, starting from the root Transform passed to Apply. Apply picks one of
 * two complete data sets by whether that root's name begins with "Male", then walks down from the
 * root with GetChild, storing each child in a local variable and overwriting its localPosition and
 * localEulerAngles. Nothing is read back, interpolated or blended, and only position and rotation
 * change, so scale and every other component stay as they were. The caller must pass a hierarchy
 * whose child counts and sibling order match the indices used, because every bone is reached
 * purely by its index under its parent.
 */
using UnityEngine;

// Creates a pose for grabbing a melon.
public class PlayerAnimationPoseMelonGrab : PlayerAnimationPoseBase {
	/// <summary>
	/// Overrides the base pose hook. Calling it again writes the same values, so repeated calls
	/// leave the same pose as one call while the hierarchy is unchanged. A null HipsBone throws
	/// NullReferenceException on the name read, before any Transform is touched. Because bones are
	/// found by sibling index rather than by name, reordering, adding or removing children in the
	/// model changes which Transform receives which values: it poses the wrong bone when the index
	/// still exists, or throws partway through when it does not, leaving the bones already written
	/// in their new state.
	/// </summary>
	public override void Apply (Transform HipsBone){
		// The single-argument StartsWith is case-sensitive, so a root whose name begins with
		// "male" in lower case, or with any other text, falls through to the second data set; the
		// two branches assume different child layouts, so the name must match the rig's actual
		// structure.
		if(HipsBone.name.StartsWith("Male")){
			// Local position is relative to HipsBone's parent, so the root is moved within
			// whatever object holds it rather than placed at a world coordinate.
			HipsBone.localPosition = new Vector3(-0.02181616f, 0.2843173f, -0.1828734f);
			// Tiny components such as -1.804036e-06 are effectively zero. Unity stores the
			// rotation as a quaternion, so reading localEulerAngles back later can return an
			// equivalent angle in the 0 to 360 range rather than the literal written here, for
			// example about 359.9999982 for this first component.
			HipsBone.localEulerAngles = new Vector3(18.82381f, -1.804036e-06f, 270f);
			
			// First of the three direct children of the root that this branch poses (indices 0, 1
			// and 2); GetChild throws if the root has fewer children than an index requires.
			Transform Bone_1 = HipsBone.GetChild(0);
			Bone_1.localPosition = new Vector3(-0.03547794f, -0.0880985f, -0.007801034f);
			Bone_1.localEulerAngles = new Vector3(46.56356f, 198.1953f, 30.36631f);
			
			// Each block takes the previous bone as its parent, forming a four-bone chain down to
			// Bone_4. Every value is local to its own parent, so the final pose does not depend on
			// the order of the blocks; the order only follows the GetChild steps needed to reach
			// each bone.
			Transform Bone_2 = Bone_1.GetChild(0);
			Bone_2.localPosition = new Vector3(-0.3380055f, 3.123206e-05f, -1.525351e-05f);
			Bone_2.localEulerAngles = new Vector3(70.11554f, 10.56026f, 287.0275f);
			
			Transform Bone_3 = Bone_2.GetChild(0);
			Bone_3.localPosition = new Vector3(-0.2807345f, -3.285588e-05f, -5.312356e-05f);
			Bone_3.localEulerAngles = new Vector3(23.93174f, 333.7042f, 61.74624f);
			
			Transform Bone_4 = Bone_3.GetChild(0);
			// The offset along the parent's x axis here (-0.1731402) nearly equals bone_5_3's
			// (-0.1731401), and the same holds one and two levels up (-0.3380055 against
			// -0.3379484, -0.2807345 against -0.2806218), so the chains under children 0 and 1
			// share lengths while their rotations differ.
			Bone_4.localPosition = new Vector3(-0.1731402f, -1.374632e-06f, 4.470348e-08f);
			Bone_4.localEulerAngles = new Vector3(5.92631e-05f, 1.592722e-06f, 24.36621f);
			
			// Child 1 of the root starts a second chain of the same depth as Bone_1's, descending
			// one level per GetChild(0).
			Transform bone_5 = HipsBone.GetChild(1);
			bone_5.localPosition = new Vector3(-0.03547779f, 0.08789688f, -0.007800927f);
			bone_5.localEulerAngles = new Vector3(296.2922f, 281.8293f, 258.6844f);
			
			Transform bone_5_1 = bone_5.GetChild(0);
			bone_5_1.localPosition = new Vector3(-0.3379484f, 1.201792e-06f, -4.975768e-06f);
			bone_5_1.localEulerAngles = new Vector3(4.66286f, 338.6771f, 102.8915f);
			
			Transform bone_5_2 = bone_5_1.GetChild(0);
			bone_5_2.localPosition = new Vector3(-0.2806218f, 7.740535e-07f, -1.630098e-06f);
			bone_5_2.localEulerAngles = new Vector3(18.20449f, 0.6247072f, 271.9989f);
			
			Transform bone_5_3 = bone_5_2.GetChild(0);
			bone_5_3.localPosition = new Vector3(-0.1731401f, 1.363456e-06f, -7.450581e-09f);
			bone_5_3.localEulerAngles = new Vector3(-5.998589e-05f, -3.088344e-09f, 335.6338f);

			// Child 2 of the root starts the deepest and most branched part of this pose. Variable
			// suffixes below suggest a path, but each bone's real parent is whichever Transform
			// its GetChild call is made on.
			Transform bone_6 = HipsBone.GetChild(2);
			bone_6.localPosition = new Vector3(-0.08446177f, -2.418203e-08f, -0.05061501f);
			bone_6.localEulerAngles = new Vector3(10.78314f, 350.7992f, 2.828427f);
			
			Transform bone_6_1 = bone_6.GetChild(0);
			bone_6_1.localPosition = new Vector3(-0.1276636f, -2.604979e-09f, 8.255984e-08f);
			bone_6_1.localEulerAngles = new Vector3(13.11154f, 342.415f, 4.957918f);
			
			// bone_6_1_2 is the split point: its children 0, 1 and 2 each start a separate
			// sub-chain, so it must have at least three children.
			Transform bone_6_1_2 = bone_6_1.GetChild(0);
			bone_6_1_2.localPosition = new Vector3(-0.1149122f, -8.51583e-07f, -3.051983e-07f);
			bone_6_1_2.localEulerAngles = new Vector3(18.38862f, 356.4304f, 12.62626f);
			
			Transform bone_6_1_3 = bone_6_1_2.GetChild(0);
			bone_6_1_3.localPosition = new Vector3(-0.1655521f, -0.02998219f, 0.1070741f);
			bone_6_1_3.localEulerAngles = new Vector3(25.26671f, 291.7279f, 41.19125f);
			
			// Below bone_6_1_3 the chain runs three single links deep before fanning out at
			// bone_6_1_3_04_5_06.
			Transform bone_6_1_3_04 = bone_6_1_3.GetChild(0);
			bone_6_1_3_04.localPosition = new Vector3(-0.1750795f, 7.323108e-06f, -3.753159e-06f);
			bone_6_1_3_04.localEulerAngles = new Vector3(51.94292f, 358.0127f, 40.83975f);
			
			Transform bone_6_1_3_04_5 = bone_6_1_3_04.GetChild(0);
			bone_6_1_3_04_5.localPosition = new Vector3(-0.2326594f, 1.588287e-07f, -3.572633e-06f);
			bone_6_1_3_04_5.localEulerAngles = new Vector3(333.6499f, 5.789573f, 359.8205f);
			
			// This bone must have at least five children, indices 0 to 4; each is posed along with
			// a short chain of its own.
			Transform bone_6_1_3_04_5_06 = bone_6_1_3_04_5.GetChild(0);
			bone_6_1_3_04_5_06.localPosition = new Vector3(-0.2662984f, 2.68405e-06f, -3.195195e-05f);
			bone_6_1_3_04_5_06.localEulerAngles = new Vector3(78.06327f, 280.7896f, 286.0817f);
			
			// Child 0 and its one descendant form a two-bone chain; children 1, 2 and 3 follow the
			// same pattern, while child 4 has a three-bone chain.
			Transform bone_6_1_3_04_5_06_07 = bone_6_1_3_04_5_06.GetChild(0);
			bone_6_1_3_04_5_06_07.localPosition = new Vector3(-0.08852439f, -0.007078751f, 0.02774557f);
			bone_6_1_3_04_5_06_07.localEulerAngles = new Vector3(318.8325f, 201.3734f, 145.0018f);
			
			Transform bone_6_1_3_04_5_06_07_8 = bone_6_1_3_04_5_06_07.GetChild(0);
			// With y near zero and z exactly zero, this bone sits on its parent's local x axis at
			// -0.03698981.
			bone_6_1_3_04_5_06_07_8.localPosition = new Vector3(-0.03698981f, -1.490116e-08f, 0f);
			bone_6_1_3_04_5_06_07_8.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);
			
			// Children 1 to 3 use rotations close to child 0's, roughly (320 to 327, 195 to 202,
			// 138 to 145), with different offsets.
			Transform bone_6_1_3_04_5_06_09 = bone_6_1_3_04_5_06.GetChild(1);
			bone_6_1_3_04_5_06_09.localPosition = new Vector3(-0.07903995f, -0.01765263f, 0.009053036f);
			bone_6_1_3_04_5_06_09.localEulerAngles = new Vector3(323.7053f, 196.4612f, 140.8969f);
			
			Transform bone_6_1_3_04_5_06_09_10 = bone_6_1_3_04_5_06_09.GetChild(0);
			bone_6_1_3_04_5_06_09_10.localPosition = new Vector3(-0.04062366f, -1.396984e-08f, 2.384186e-07f);
			bone_6_1_3_04_5_06_09_10.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);
			
			Transform bone_6_1_3_04_5_06_11 = bone_6_1_3_04_5_06.GetChild(2);
			bone_6_1_3_04_5_06_11.localPosition = new Vector3(-0.04788598f, -0.041507f, -0.01301328f);
			bone_6_1_3_04_5_06_11.localEulerAngles = new Vector3(327.0397f, 196.377f, 138.1247f);
			
			Transform bone_6_1_3_04_5_06_11_12 = bone_6_1_3_04_5_06_11.GetChild(0);
			bone_6_1_3_04_5_06_11_12.localPosition = new Vector3(-0.03542989f, -9.26666e-08f, 0f);
			bone_6_1_3_04_5_06_11_12.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);
			
			Transform bone_6_1_3_04_5_06_13 = bone_6_1_3_04_5_06.GetChild(3);
			bone_6_1_3_04_5_06_13.localPosition = new Vector3(-0.06259181f, -0.02927881f, -0.003516177f);
			bone_6_1_3_04_5_06_13.localEulerAngles = new Vector3(322.5977f, 195.5863f, 141.9287f);
			
			Transform bone_6_1_3_04_5_06_13_14 = bone_6_1_3_04_5_06_13.GetChild(0);
			bone_6_1_3_04_5_06_13_14.localPosition = new Vector3(-0.04465726f, -4.470348e-08f, 0f);
			bone_6_1_3_04_5_06_13_14.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);
			
			// Child 4 differs from its siblings: positive y and z offsets and a rotation near
			// (315, 352, 78) instead of the shared pattern above.
			Transform bone_6_1_3_04_5_06_15 = bone_6_1_3_04_5_06.GetChild(4);
			bone_6_1_3_04_5_06_15.localPosition = new Vector3(-0.03337177f, 0.03416731f, 0.03738539f);
			bone_6_1_3_04_5_06_15.localEulerAngles = new Vector3(315.3498f, 351.8981f, 78.12824f);
			
			Transform bone_6_1_3_04_5_06_15_16 = bone_6_1_3_04_5_06_15.GetChild(0);
			bone_6_1_3_04_5_06_15_16.localPosition = new Vector3(-0.03487182f, 1.490116e-07f, 0f);
			bone_6_1_3_04_5_06_15_16.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
			
			Transform bone_6_1_3_04_5_06_15_16_17 = bone_6_1_3_04_5_06_15_16.GetChild(0);
			bone_6_1_3_04_5_06_15_16_17.localPosition = new Vector3(-0.02966973f, -3.278255e-07f, 1.788139e-07f);
			bone_6_1_3_04_5_06_15_16_17.localEulerAngles = new Vector3(351.7755f, 9.602498f, 351.0843f);
			
			// The parent here is bone_6_1_2 (child 1), making this a sibling of bone_6_1_3 rather
			// than a descendant of bone_6_1_3_04_5, whatever the suffix suggests; moving or
			// renaming this block by name alone would attach the values to the wrong Transform.
			Transform bone_6_1_3_04_5_18 = bone_6_1_2.GetChild(1);
			bone_6_1_3_04_5_18.localPosition = new Vector3(-0.3021116f, -1.786758e-07f, 4.283288e-07f);
			bone_6_1_3_04_5_18.localEulerAngles = new Vector3(-8.48889e-05f, 351.2436f, 1.615601e-05f);
			
			// A y offset of 1.455192e-11 is effectively zero; this bone lies on its parent's x
			// axis at -0.105352.
			Transform bone_6_1_3_04_5_18_19 = bone_6_1_3_04_5_18.GetChild(0);
			bone_6_1_3_04_5_18_19.localPosition = new Vector3(-0.105352f, 1.455192e-11f, 0f);
			bone_6_1_3_04_5_18_19.localEulerAngles = new Vector3(-8.206208e-05f, 356.7297f, -1.746047e-06f);
			
			// bone_6_1_3_04_5_18_19 must have at least eleven children, indices 0 to 10; each
			// receives one position and rotation, and nothing below them is posed.
			Transform bone_6_1_3_04_5_18_19_20 = bone_6_1_3_04_5_18_19.GetChild(0);
			bone_6_1_3_04_5_18_19_20.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			bone_6_1_3_04_5_18_19_20.localEulerAngles = new Vector3(74.99986f, 173.2736f, 90.00025f);
			
			Transform bone_6_1_3_04_5_18_19_21 = bone_6_1_3_04_5_18_19.GetChild(1);
			bone_6_1_3_04_5_18_19_21.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			bone_6_1_3_04_5_18_19_21.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			// Children 0 and 2 share the rotation (74.99986, 173.2736, 90.00025) and children 1
			// and 3 share (284.9998, 173.2734, 270), with y offsets of opposite sign within each
			// pair, such as -0.0656805 here and 0.0659027 for child 3.
			Transform bone_6_1_3_04_5_18_19_22 = bone_6_1_3_04_5_18_19.GetChild(2);
			bone_6_1_3_04_5_18_19_22.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			bone_6_1_3_04_5_18_19_22.localEulerAngles = new Vector3(74.99986f, 173.2736f, 90.00025f);
			
			Transform bone_6_1_3_04_5_18_19_23 = bone_6_1_3_04_5_18_19.GetChild(3);
			bone_6_1_3_04_5_18_19_23.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			bone_6_1_3_04_5_18_19_23.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			// Children 4 and 5 share one localPosition and differ only in the y angle (85.20929
			// against 64.9615); children 6 and 7 repeat the same two angles in reverse order at a
			// second shared position whose y has the opposite sign.
			Transform bone_6_1_3_04_5_18_19_24 = bone_6_1_3_04_5_18_19.GetChild(4);
			bone_6_1_3_04_5_18_19_24.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			// With x at exactly 270 the y and z angles are not uniquely determined, so a readback
			// of localEulerAngles can split the rotation between y and z differently from the
			// literals written.
			bone_6_1_3_04_5_18_19_24.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			
			Transform bone_6_1_3_04_5_18_19_25 = bone_6_1_3_04_5_18_19.GetChild(5);
			bone_6_1_3_04_5_18_19_25.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			bone_6_1_3_04_5_18_19_25.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			
			Transform bone_6_1_3_04_5_18_19_26 = bone_6_1_3_04_5_18_19.GetChild(6);
			bone_6_1_3_04_5_18_19_26.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			bone_6_1_3_04_5_18_19_26.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			
			Transform bone_6_1_3_04_5_18_19_27 = bone_6_1_3_04_5_18_19.GetChild(7);
			bone_6_1_3_04_5_18_19_27.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			bone_6_1_3_04_5_18_19_27.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			
			// Child 8 has a y offset near zero (-0.00011646), unlike its ten siblings, whose y
			// offsets are all around plus or minus 0.05 to 0.066.
			Transform bone_6_1_3_04_5_18_19_28 = bone_6_1_3_04_5_18_19.GetChild(8);
			bone_6_1_3_04_5_18_19_28.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			bone_6_1_3_04_5_18_19_28.localEulerAngles = new Vector3(270f, 110.0304f, 0f);
			
			// Children 9 and 10 form another pair with equal x, near-equal z and opposite-sign y
			// (-0.05202982 and 0.05225205).
			Transform bone_6_1_3_04_5_18_19_29 = bone_6_1_3_04_5_18_19.GetChild(9);
			bone_6_1_3_04_5_18_19_29.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			bone_6_1_3_04_5_18_19_29.localEulerAngles = new Vector3(79.99979f, 173.2735f, 90.00014f);
			
			Transform bone_6_1_3_04_5_18_19_30 = bone_6_1_3_04_5_18_19.GetChild(10);
			bone_6_1_3_04_5_18_19_30.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			bone_6_1_3_04_5_18_19_30.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
			
			// Child 2 of bone_6_1_2 starts the third sub-chain. Its offset (-0.1655722,
			// 0.02977468, 0.1070773) nearly matches bone_6_1_3's with y's sign flipped, and the
			// chain below has the same depth, fanning out at bone_6_1_3_04_6_31_32_33.
			Transform bone_6_1_3_04_6 = bone_6_1_2.GetChild(2);
			bone_6_1_3_04_6.localPosition = new Vector3(-0.1655722f, 0.02977468f, 0.1070773f);
			bone_6_1_3_04_6.localEulerAngles = new Vector3(358.8405f, 338.8715f, 294.676f);
			
			Transform bone_6_1_3_04_6_31 = bone_6_1_3_04_6.GetChild(0);
			bone_6_1_3_04_6_31.localPosition = new Vector3(-0.175072f, -4.312728e-06f, 4.976272e-06f);
			bone_6_1_3_04_6_31.localEulerAngles = new Vector3(14.77514f, 44.96598f, 356.5054f);
			
			// Rotations along this chain differ from the chain under bone_6_1_3 even though the
			// offsets are close (-0.2326868 against -0.2326594 here).
			Transform bone_6_1_3_04_6_31_32 = bone_6_1_3_04_6_31.GetChild(0);
			bone_6_1_3_04_6_31_32.localPosition = new Vector3(-0.2326868f, -4.601484e-06f, 9.256422e-06f);
			bone_6_1_3_04_6_31_32.localEulerAngles = new Vector3(11.09454f, 33.84097f, 24.35331f);
			
			Transform bone_6_1_3_04_6_31_32_33 = bone_6_1_3_04_6_31_32.GetChild(0);
			bone_6_1_3_04_6_31_32_33.localPosition = new Vector3(-0.2662668f, 5.836796e-06f, -3.953924e-07f);
			bone_6_1_3_04_6_31_32_33.localEulerAngles = new Vector3(1.588651f, 352.1895f, 16.23978f);
			
			// The fan-out bone must have at least five children; children 0 to 3 each carry one
			// further bone and child 4 carries two, matching the layout under bone_6_1_3_04_5_06.
			Transform bone_6_1_3_04_6_31_32_33_34 = bone_6_1_3_04_6_31_32_33.GetChild(0);
			bone_6_1_3_04_6_31_32_33_34.localPosition = new Vector3(-0.08184347f, 0.0120681f, 0.03000339f);
			bone_6_1_3_04_6_31_32_33_34.localEulerAngles = new Vector3(35.95812f, 290.7852f, 276.741f);
			
			Transform bone_6_1_3_04_6_31_32_33_34_35 = bone_6_1_3_04_6_31_32_33_34.GetChild(0);
			bone_6_1_3_04_6_31_32_33_34_35.localPosition = new Vector3(-0.03700342f, -7.36507e-07f, -3.110119e-06f);
			bone_6_1_3_04_6_31_32_33_34_35.localEulerAngles = new Vector3(0.6365671f, 307.0241f, 0.437447f);
			
			Transform bone_6_1_3_04_6_31_32_33_36 = bone_6_1_3_04_6_31_32_33.GetChild(1);
			bone_6_1_3_04_6_31_32_33_36.localPosition = new Vector3(-0.0893979f, 0.005404808f, 0.008796769f);
			bone_6_1_3_04_6_31_32_33_36.localEulerAngles = new Vector3(36.95337f, 283.1786f, 279.399f);
			
			Transform bone_6_1_3_04_6_31_32_33_36_37 = bone_6_1_3_04_6_31_32_33_36.GetChild(0);
			bone_6_1_3_04_6_31_32_33_36_37.localPosition = new Vector3(-0.04293231f, 7.466407e-05f, -0.001712565f);
			bone_6_1_3_04_6_31_32_33_36_37.localEulerAngles = new Vector3(358.222f, 305.0725f, 7.613541f);
			
			Transform bone_6_1_3_04_6_31_32_33_38 = bone_6_1_3_04_6_31_32_33.GetChild(2);
			bone_6_1_3_04_6_31_32_33_38.localPosition = new Vector3(-0.08480266f, -0.006654004f, -0.03432894f);
			bone_6_1_3_04_6_31_32_33_38.localEulerAngles = new Vector3(35.30811f, 279.5863f, 280.1003f);
			
			Transform bone_6_1_3_04_6_31_32_33_38_39 = bone_6_1_3_04_6_31_32_33_38.GetChild(0);
			bone_6_1_3_04_6_31_32_33_38_39.localPosition = new Vector3(-0.03651962f, 0.003037105f, 0.01787677f);
			bone_6_1_3_04_6_31_32_33_38_39.localEulerAngles = new Vector3(357.376f, 307.1207f, 10.62274f);
			
			Transform bone_6_1_3_04_6_31_32_33_40 = bone_6_1_3_04_6_31_32_33.GetChild(3);
			bone_6_1_3_04_6_31_32_33_40.localPosition = new Vector3(-0.08773889f, -0.002018348f, -0.01369635f);
			bone_6_1_3_04_6_31_32_33_40.localEulerAngles = new Vector3(38.105f, 283.9669f, 279.3721f);
			
			Transform bone_6_1_3_04_6_31_32_33_40_41 = bone_6_1_3_04_6_31_32_33_40.GetChild(0);
			bone_6_1_3_04_6_31_32_33_40_41.localPosition = new Vector3(-0.04688316f, 0.0004980427f, 0.002666538f);
			bone_6_1_3_04_6_31_32_33_40_41.localEulerAngles = new Vector3(358.034f, 306.9758f, 6.965392f);
			
			Transform bone_6_1_3_04_6_31_32_33_42 = bone_6_1_3_04_6_31_32_33.GetChild(4);
			// Child 4 sits much closer to its parent along x (-0.0163807) than children 0 to 3,
			// which range from about -0.082 to -0.089.
			bone_6_1_3_04_6_31_32_33_42.localPosition = new Vector3(-0.0163807f, -0.002399622f, 0.02300485f);
			bone_6_1_3_04_6_31_32_33_42.localEulerAngles = new Vector3(48.71913f, 335.8924f, 277.919f);
			
			Transform bone_6_1_3_04_6_31_32_33_42_43 = bone_6_1_3_04_6_31_32_33_42.GetChild(0);
			bone_6_1_3_04_6_31_32_33_42_43.localPosition = new Vector3(-0.03487167f, 0f, 5.960464e-08f);
			bone_6_1_3_04_6_31_32_33_42_43.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
			
			// Last write of the first branch; control then leaves Apply without touching the else
			// branch.
			Transform bone_6_1_3_04_6_31_32_33_42_43_44 = bone_6_1_3_04_6_31_32_33_42_43.GetChild(0);
			bone_6_1_3_04_6_31_32_33_42_43_44.localPosition = new Vector3(-0.02966979f, 2.682209e-07f, 5.960464e-08f);
			bone_6_1_3_04_6_31_32_33_42_43_44.localEulerAngles = new Vector3(8.224439f, 9.602464f, 8.915686f);
			
		}else{
			// Used for every root whose name does not begin with "Male". It walks the hierarchy
			// with its own indices and depths, so it assumes a child layout of its own rather than
			// the one above.
			HipsBone.localPosition = new Vector3(0.002173909f, 0.2975135f, -0.1358575f);
			HipsBone.localEulerAngles = new Vector3(336.5422f, 180.1898f, 269.7941f);
			
			// Child 0 again starts a four-bone chain, with longer offsets than the first branch,
			// for example -0.3834004 against -0.3380055 at the second bone.
			Transform Bone_1 = HipsBone.GetChild(0);
			Bone_1.localPosition = new Vector3(-0.04617481f, 0.05801422f, 0.01610395f);
			Bone_1.localEulerAngles = new Vector3(298.6711f, 212.5721f, 341.1223f);
			
			Transform Bone_2 = Bone_1.GetChild(0);
			Bone_2.localPosition = new Vector3(-0.3834004f, 2.468907e-05f, -4.098491e-06f);
			Bone_2.localEulerAngles = new Vector3(1.420691f, 352.0351f, 242.6671f);
			
			Transform Bone_3 = Bone_2.GetChild(0);
			Bone_3.localPosition = new Vector3(-0.356631f, -0.0001485798f, 5.441003e-06f);
			Bone_3.localEulerAngles = new Vector3(359.7022f, 333.1438f, 61.53751f);
			
			Transform Bone_4 = Bone_3.GetChild(0);
			Bone_4.localPosition = new Vector3(-0.156381f, 4.470348e-08f, -2.607703e-08f);
			Bone_4.localEulerAngles = new Vector3(2.115696e-05f, 0.0001146657f, 35.01422f);
			
			// Child 1 starts a chain whose offsets nearly match child 0's: -0.3833713 against
			// -0.3834004, -0.3566241 against -0.356631, and -0.156381 in both at the last bone.
			Transform Bone_R = HipsBone.GetChild(1);
			Bone_R.localPosition = new Vector3(-0.04580214f, -0.05800114f, 0.01588624f);
			Bone_R.localEulerAngles = new Vector3(52.98228f, 270.8314f, 74.47997f);
			
			Transform Bone_R_1 = Bone_R.GetChild(0);
			Bone_R_1.localPosition = new Vector3(-0.3833713f, 1.912595e-05f, -4.46812e-06f);
			Bone_R_1.localEulerAngles = new Vector3(345.0779f, 356.1341f, 99.71871f);
			
			Transform Bone_R_2 = Bone_R_1.GetChild(0);
			Bone_R_2.localPosition = new Vector3(-0.3566241f, 6.031683e-05f, -4.678263e-05f);
			Bone_R_2.localEulerAngles = new Vector3(333.4347f, 341.9684f, 327.5907f);
			
			Transform Bone_R_3 = Bone_R_2.GetChild(0);
			Bone_R_3.localPosition = new Vector3(-0.156381f, -2.235174e-08f, 0f);
			Bone_R_3.localEulerAngles = new Vector3(-2.679951e-05f, 0.0001522083f, 324.9858f);
			
			// Child 2 leads to the branched part. Here the split into three sub-chains happens at
			// bone_L_1, one level closer to the root than bone_6_1_2 in the first branch.
			Transform bone_L = HipsBone.GetChild(2);
			bone_L.localPosition = new Vector3(-0.1239253f, -6.854768e-06f, 0.04192815f);
			bone_L.localEulerAngles = new Vector3(11.85793f, 10.66855f, 352.1421f);
			
			Transform bone_L_1 = bone_L.GetChild(0);
			bone_L_1.localPosition = new Vector3(-0.09623933f, -1.106779e-05f, 5.466565e-06f);
			bone_L_1.localEulerAngles = new Vector3(19.85898f, 11.29135f, 347.9694f);
			
			// First of bone_L_1's three sub-chains; L_Bone_6 and R_Bone_5 further down are its
			// children 1 and 2.
			Transform bone_L_2 = bone_L_1.GetChild(0);
			bone_L_2.localPosition = new Vector3(-0.1364555f, 0.01915998f, -0.04889687f);
			bone_L_2.localEulerAngles = new Vector3(319.4628f, 181.1928f, 218.7161f);
			
			Transform bone_L_3 = bone_L_2.GetChild(0);
			bone_L_3.localPosition = new Vector3(-0.1103923f, 1.180959e-05f, -6.740753e-06f);
			bone_L_3.localEulerAngles = new Vector3(15.69834f, 9.210289f, 93.08611f);
			
			Transform bone_L_3_4 = bone_L_3.GetChild(0);
			bone_L_3_4.localPosition = new Vector3(-0.2227387f, 1.314996e-05f, 1.226238e-05f);
			bone_L_3_4.localEulerAngles = new Vector3(335.3259f, 5.615678f, 4.02219f);
			
			// bone_L_3_4_5 is the fan-out point and must have at least five children, indices 0 to
			// 4.
			Transform bone_L_3_4_5 = bone_L_3_4.GetChild(0);
			bone_L_3_4_5.localPosition = new Vector3(-0.2212056f, 1.606537e-05f, -4.681177e-05f);
			bone_L_3_4_5.localEulerAngles = new Vector3(24.27477f, 29.45385f, 354.3669f);
			
			// Children 0 to 3 of bone_L_3_4_5 each have two further bones posed beneath them and
			// child 4 has three, one level deeper than the fan-out chains in the first branch.
			Transform bone_L_3_4_5_6 = bone_L_3_4_5.GetChild(0);
			bone_L_3_4_5_6.localPosition = new Vector3(-0.0633784f, -0.01601389f, 0.01096516f);
			bone_L_3_4_5_6.localEulerAngles = new Vector3(280.8846f, 40.78503f, 308.699f);
			
			Transform bone_L_3_4_5_6_7 = bone_L_3_4_5_6.GetChild(0);
			bone_L_3_4_5_6_7.localPosition = new Vector3(-0.03374752f, 2.522009e-05f, 3.229761e-05f);
			bone_L_3_4_5_6_7.localEulerAngles = new Vector3(329.6449f, 329.2437f, 12.34169f);
			
			Transform bone_L_3_4_5_6_7_8 = bone_L_3_4_5_6_7.GetChild(0);
			bone_L_3_4_5_6_7_8.localPosition = new Vector3(-0.03387171f, -4.097819e-08f, -1.788139e-07f);
			bone_L_3_4_5_6_7_8.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
			
			Transform bone_L_3_4_5_9 = bone_L_3_4_5.GetChild(1);
			bone_L_3_4_5_9.localPosition = new Vector3(-0.05801175f, -0.01392496f, -0.004289967f);
			bone_L_3_4_5_9.localEulerAngles = new Vector3(282.615f, 45.91985f, 297.4093f);
			
			Transform bone_L_3_4_5_9_10 = bone_L_3_4_5_9.GetChild(0);
			bone_L_3_4_5_9_10.localPosition = new Vector3(-0.03671469f, -0.002048569f, -0.01111678f);
			bone_L_3_4_5_9_10.localEulerAngles = new Vector3(332.1147f, 324.0639f, 13.2652f);
			
			Transform bone_L_3_4_5_9_10_11 = bone_L_3_4_5_9_10.GetChild(0);
			bone_L_3_4_5_9_10_11.localPosition = new Vector3(-0.03506222f, -2.980232e-08f, 0f);
			bone_L_3_4_5_9_10_11.localEulerAngles = new Vector3(0.357398f, 4.060235f, 358.8235f);
			
			Transform bone_L_3_4_5_12 = bone_L_3_4_5.GetChild(2);
			bone_L_3_4_5_12.localPosition = new Vector3(-0.04254632f, -0.01980128f, -0.03135899f);
			bone_L_3_4_5_12.localEulerAngles = new Vector3(278.4188f, 33.83518f, 305.4334f);
			
			Transform bone_L_3_4_5_12_13 = bone_L_3_4_5_12.GetChild(0);
			bone_L_3_4_5_12_13.localPosition = new Vector3(-0.02799184f, -0.008509899f, -0.01984978f);
			bone_L_3_4_5_12_13.localEulerAngles = new Vector3(332.9005f, 328.8787f, 15.51546f);
			
			Transform bone_L_3_4_5_12_13_14 = bone_L_3_4_5_12_13.GetChild(0);
			bone_L_3_4_5_12_13_14.localPosition = new Vector3(-0.02251947f, -1.490116e-08f, 1.192093e-07f);
			bone_L_3_4_5_12_13_14.localEulerAngles = new Vector3(0.9155123f, 346.9229f, 357.6108f);
			
			Transform bone_L_3_4_5_15 = bone_L_3_4_5.GetChild(3);
			bone_L_3_4_5_15.localPosition = new Vector3(-0.05156453f, -0.01399663f, -0.01827994f);
			bone_L_3_4_5_15.localEulerAngles = new Vector3(279.5235f, 115.8972f, 227.4286f);
			
			Transform bone_L_3_4_5_15_16 = bone_L_3_4_5_15.GetChild(0);
			bone_L_3_4_5_15_16.localPosition = new Vector3(-0.03565789f, -0.001754893f, -0.01784838f);
			bone_L_3_4_5_15_16.localEulerAngles = new Vector3(330.8417f, 330.8357f, 5.756914f);
			
			Transform bone_L_3_4_5_15_16_17 = bone_L_3_4_5_15_16.GetChild(0);
			bone_L_3_4_5_15_16_17.localPosition = new Vector3(-0.03089359f, -3.72529e-08f, 0f);
			bone_L_3_4_5_15_16_17.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
			
			Transform bone_L_3_4_5_18 = bone_L_3_4_5.GetChild(4);
			bone_L_3_4_5_18.localPosition = new Vector3(-0.02753583f, 0.01949436f, 0.01526381f);
			bone_L_3_4_5_18.localEulerAngles = new Vector3(326.3755f, 338.6495f, 82.5593f);
			
			Transform bone_L_3_4_5_18_19 = bone_L_3_4_5_18.GetChild(0);
			bone_L_3_4_5_18_19.localPosition = new Vector3(-0.01643516f, 0.007342156f, -0.01981873f);
			// This bone's rotation (71.93614, 71.61684, 62.98056) differs sharply from its
			// siblings', which keep x near 330.
			bone_L_3_4_5_18_19.localEulerAngles = new Vector3(71.93614f, 71.61684f, 62.98056f);
			
			Transform bone_L_3_4_5_18_19_20 = bone_L_3_4_5_18_19.GetChild(0);
			bone_L_3_4_5_18_19_20.localPosition = new Vector3(-0.02632504f, 1.326723e-06f, -2.486857e-06f);
			bone_L_3_4_5_18_19_20.localEulerAngles = new Vector3(357.8145f, 326.5554f, 353.304f);
			
			Transform bone_L_3_4_5_18_19_20_21 = bone_L_3_4_5_18_19_20.GetChild(0);
			bone_L_3_4_5_18_19_20_21.localPosition = new Vector3(-0.02559683f, -2.384186e-07f, -1.937151e-07f);
			// Angles of 0.0001626235 and 9.049998e-05 leave this last bone almost unrotated about
			// x and z; only the y angle of 0.8346766 is noticeable.
			bone_L_3_4_5_18_19_20_21.localEulerAngles = new Vector3(0.0001626235f, 0.8346766f, 9.049998e-05f);
		
			// Fetched as child 1 of bone_L_1, so it is a sibling of bone_L_2 and R_Bone_5; its
			// child bone_L_7 is the bone with eleven posed children.
			Transform L_Bone_6 = bone_L_1.GetChild(1);
			L_Bone_6.localPosition = new Vector3(-0.2268119f, -1.579412e-06f, 4.638005e-07f);
			L_Bone_6.localEulerAngles = new Vector3(0.02317685f, 6.371654f, 359.3044f);
			
			Transform bone_L_7 = L_Bone_6.GetChild(0);
			bone_L_7.localPosition = new Vector3(-0.06577649f, -2.805213e-07f, 8.081167e-08f);
			bone_L_7.localEulerAngles = new Vector3(0.004425489f, 17.35898f, 0.6031411f);
			
			// bone_L_7 must have at least eleven children, indices 0 to 10. Several share
			// rotations: children 0 and 9 at (270, 275.303, 0), children 1 and 10 at (90, 275.303,
			// 0), and children 4 and 7 at (90, 273.0414, 0).
			Transform bone_L_7_22 = bone_L_7.GetChild(0);
			bone_L_7_22.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			// An x of exactly 270 is the same rotation as -90, and at x of 90 or 270 the y and z
			// angles are not unique, so values read back may split y and z differently.
			bone_L_7_22.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			
			Transform bone_L_7_23 = bone_L_7.GetChild(1);
			bone_L_7_23.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			bone_L_7_23.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			
			Transform bone_L_7_24 = bone_L_7.GetChild(2);
			bone_L_7_24.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			bone_L_7_24.localEulerAngles = new Vector3(289.8464f, 5.438489f, 269.8558f);
			
			Transform bone_L_7_25 = bone_L_7.GetChild(3);
			bone_L_7_25.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			bone_L_7_25.localEulerAngles = new Vector3(69.84628f, 5.169577f, 89.85797f);
			
			Transform bone_L_7_26 = bone_L_7.GetChild(4);
			bone_L_7_26.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			bone_L_7_26.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			
			Transform bone_L_7_27 = bone_L_7.GetChild(5);
			bone_L_7_27.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			// Children 5 and 6 sit beside children 4 and 7 at almost the same offsets but carry
			// tilted rotations instead of the axis-aligned (90, 273.0414, 0).
			bone_L_7_27.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);
			
			Transform bone_L_7_28 = bone_L_7.GetChild(6);
			bone_L_7_28.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			bone_L_7_28.localEulerAngles = new Vector3(82.52918f, 32.8158f, 89.10812f);
			
			Transform bone_L_7_29 = bone_L_7.GetChild(7);
			bone_L_7_29.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			bone_L_7_29.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			
			Transform bone_L_7_30 = bone_L_7.GetChild(8);
			bone_L_7_30.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			bone_L_7_30.localEulerAngles = new Vector3(90f, 250.5502f, 0f);
			
			Transform bone_L_7_31 = bone_L_7.GetChild(9);
			bone_L_7_31.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			bone_L_7_31.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			
			Transform bone_L_7_32 = bone_L_7.GetChild(10);
			bone_L_7_32.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			bone_L_7_32.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			
			// Child 2 of bone_L_1 starts the third sub-chain, shaped like the one from bone_L_2:
			// two single links, then a fan-out at bone_R_9_25. Its offset (-0.136553, -0.01876923,
			// -0.0487969) nearly matches bone_L_2's with y's sign flipped.
			Transform R_Bone_5 = bone_L_1.GetChild(2);
			R_Bone_5.localPosition = new Vector3(-0.136553f, -0.01876923f, -0.0487969f);
			R_Bone_5.localEulerAngles = new Vector3(7.075954f, 194.2411f, 176.2031f);
			
			Transform bone_R_8 = R_Bone_5.GetChild(0);
			bone_R_8.localPosition = new Vector3(-0.110415f, 1.038181e-05f, 8.071917e-06f);
			bone_R_8.localEulerAngles = new Vector3(24.69152f, 353.0814f, 281.9864f);
			
			Transform bone_R_9 = bone_R_8.GetChild(0);
			bone_R_9.localPosition = new Vector3(-0.2227085f, -8.991659e-06f, -1.460364e-05f);
			bone_R_9.localEulerAngles = new Vector3(10.03801f, 17.79221f, 4.707398f);
			
			// bone_R_9_25 needs at least five children and uses the same layout as bone_L_3_4_5:
			// children 0 to 3 have two further bones beneath them and child 4 has three.
			Transform bone_R_9_25 = bone_R_9.GetChild(0);
			bone_R_9_25.localPosition = new Vector3(-0.2211901f, 4.569921e-06f, -3.080266e-05f);
			bone_R_9_25.localEulerAngles = new Vector3(5.603023f, 359.0786f, 325.8555f);
			
			Transform bone_R_9_25_26 = bone_R_9_25.GetChild(0);
			bone_R_9_25_26.localPosition = new Vector3(-0.06529857f, 0.01526814f, 0.01107147f);
			bone_R_9_25_26.localEulerAngles = new Vector3(73.74895f, 345.0126f, 342.2509f);
			
			Transform bone_R_9_25_26_27 = bone_R_9_25_26.GetChild(0);
			// Both y and z are exactly zero, so this bone lies on its parent's x axis at
			// -0.03372908.
			bone_R_9_25_26_27.localPosition = new Vector3(-0.03372908f, 0f, 0f);
			bone_R_9_25_26_27.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
			
			Transform bone_R_9_25_26_27_28 = bone_R_9_25_26_27.GetChild(0);
			bone_R_9_25_26_27_28.localPosition = new Vector3(-0.03387165f, 2.235174e-08f, 0f);
			bone_R_9_25_26_27_28.localEulerAngles = new Vector3(-0.005098963f, 1.351401f, 0.04319889f);
			
			Transform bone_R_9_25_29 = bone_R_9_25.GetChild(1);
			bone_R_9_25_29.localPosition = new Vector3(-0.06398567f, 0.01026169f, -0.004391263f);
			bone_R_9_25_29.localEulerAngles = new Vector3(74.07482f, 352.2115f, 355.4303f);
			
			Transform bone_R_9_25_29_30 = bone_R_9_25_29.GetChild(0);
			bone_R_9_25_29_30.localPosition = new Vector3(-0.0377475f, 7.450581e-09f, 0f);
			bone_R_9_25_29_30.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
			
			Transform bone_R_9_25_29_30_31 = bone_R_9_25_29_30.GetChild(0);
			bone_R_9_25_29_30_31.localPosition = new Vector3(-0.03506213f, 2.235174e-08f, 0f);
			bone_R_9_25_29_30_31.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
			
			Transform bone_R_9_25_32 = bone_R_9_25.GetChild(2);
			bone_R_9_25_32.localPosition = new Vector3(-0.05386049f, 0.009094817f, -0.03442946f);
			bone_R_9_25_32.localEulerAngles = new Vector3(73.48411f, 335.3938f, 343.1397f);
			
			Transform bone_R_9_25_32_33 = bone_R_9_25_32.GetChild(0);
			bone_R_9_25_32_33.localPosition = new Vector3(-0.03311786f, 1.490116e-08f, 0f);
			bone_R_9_25_32_33.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
			
			Transform bone_R_9_25_32_33_34 = bone_R_9_25_32_33.GetChild(0);
			bone_R_9_25_32_33_34.localPosition = new Vector3(-0.02251944f, 7.450581e-09f, 0f);
			bone_R_9_25_32_33_34.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
			
			Transform bone_R_9_25_35 = bone_R_9_25.GetChild(3);
			bone_R_9_25_35.localPosition = new Vector3(-0.06088762f, 0.00719637f, -0.01916176f);
			bone_R_9_25_35.localEulerAngles = new Vector3(83.5814f, 300.9381f, 305.8461f);
			
			Transform bone_R_9_25_35_36 = bone_R_9_25_35.GetChild(0);
			bone_R_9_25_35_36.localPosition = new Vector3(-0.03794661f, 0f, 0f);
			bone_R_9_25_35_36.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
			
			Transform bone_R_9_25_35_36_37 = bone_R_9_25_35_36.GetChild(0);
			bone_R_9_25_35_36_37.localPosition = new Vector3(-0.03089374f, 1.490116e-08f, 0f);
			bone_R_9_25_35_36_37.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
			
			// Child 4 is placed with positive y and z offsets (0.01792324, 0.01618659), unlike
			// siblings 0 to 3, whose z offsets are negative or near zero.
			Transform bone_R_9_25_38 = bone_R_9_25.GetChild(4);
			bone_R_9_25_38.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			bone_R_9_25_38.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
			
			Transform bone_R_9_25_38_39 = bone_R_9_25_38.GetChild(0);
			bone_R_9_25_38_39.localPosition = new Vector3(-0.02578545f, 0f, -2.980232e-08f);
			bone_R_9_25_38_39.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
			
			Transform bone_R_9_25_38_39_40 = bone_R_9_25_38_39.GetChild(0);
			bone_R_9_25_38_39_40.localPosition = new Vector3(-0.02632698f, -1.192093e-07f, 1.490116e-08f);
			bone_R_9_25_38_39_40.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
			
			// Final write of the method; there is no return value, so callers see the pose only
			// through the changed Transforms.
			Transform bone_R_9_25_38_39_40_41 = bone_R_9_25_38_39_40.GetChild(0);
			bone_R_9_25_38_39_40_41.localPosition = new Vector3(-0.02559677f, 2.384186e-07f, -3.129244e-07f);
			bone_R_9_25_38_39_40_41.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951889e-05f);
			
		}
	}
}

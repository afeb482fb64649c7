/*
 * Puts a humanoid bone hierarchy into one fixed still pose by writing hard-coded local positions
 * and Euler angles onto transforms that are reached only by child index. Apply receives the hips
 * transform and picks one of two coordinate sets from the prefix of that transform's name. From
 * there it walks the tree with GetChild, keeping each fetched bone in a local variable so that its
 * own children can be reached next. No state is kept between calls. Each call overwrites the same
 * transforms with the same values, so repeating it gives the same pose.
 */
using UnityEngine;

//Roll

public class PlayerAnimationPoseRoll : PlayerAnimationPoseBase {

	/// <summary>
	/// Overrides the base class's Apply. It sets the pose outright rather than blending it with the
	/// current one: each visited bone gets an absolute localPosition and localEulerAngles, and
	/// scale is never touched. Bones that are not visited keep their current values. HipsBone must
	/// not be null, because its name is read first. The rig must also match the hard-coded child
	/// order exactly. GetChild with an index past a transform's child count throws, so a missing or
	/// reordered child aborts the call partway through, leaving the earlier bones already moved.
	/// </summary>
	public override void Apply(Transform HipsBone) {
		// Uses an ordinal prefix test. A name starting with "Male" takes this branch, and every
		// other name takes the else branch. That includes an empty name and lowercase variants
		// such as "male", because this StartsWith overload compares with the current culture and
		// is case-sensitive.
		if (HipsBone.name.StartsWith("Male")) {
			// The hips offset is relative to the hips' own parent. Here it raises the root about
			// 0.68 units along parent Y, with almost no X or Z shift.
			HipsBone.localPosition = new Vector3(0.0001162062f, 0.6836777f, -0.06249071f);
			// Unity stores rotation as a quaternion, so reading localEulerAngles back can return a
			// different but equal triple. For example, 342.4615 is the same turn as -17.5385
			// degrees. Tiny values such as 2.686189e-06 are effectively zero.
			HipsBone.localEulerAngles = new Vector3(342.4615f, 2.686189e-06f, 270f);
			// The hips' first three children are taken as three branches: index 0 and index 1 each
			// start a four-bone chain (Bone_01 to 04 and Bone_05 to 08), and index 2 starts the
			// long chain from Bone_09.
			Transform Bone_01 = HipsBone.GetChild (0);
			Bone_01.localPosition = new Vector3(-0.03547805f, -0.08810115f, -0.007801112f);
			// Exact 90, 0 and 270 components pin this bone to axis-aligned turns. The second
			// chain's root at Bone_05 uses 270 in the same slot, which is the same as -90.
			Bone_01.localEulerAngles = new Vector3(90f, 146.9054f, 0f);
			Transform Bone_02 = Bone_01.GetChild (0);
			// Child offsets in these chains lie almost entirely along negative local X. Here the
			// bone sits about 0.338 units from Bone_01, and the Y and Z parts are below 2e-05, so
			// each bone is placed at a fixed length along its parent's X axis.
			Bone_02.localPosition = new Vector3(-0.3379526f, 1.067184e-05f, -1.742894e-06f);
			Bone_02.localEulerAngles = new Vector3(1.91422e-05f, -6.764157e-06f, 257.7796f);
			Transform Bone_03 = Bone_02.GetChild (0);
			Bone_03.localPosition = new Vector3(-0.2806144f, 1.788139e-07f, 1.490116e-08f);
			Bone_03.localEulerAngles = new Vector3(6.475253e-06f, -1.913401e-06f, 73.53788f);
			Transform Bone_04 = Bone_03.GetChild (0);
			Bone_04.localPosition = new Vector3(-0.1731402f, -1.374632e-06f, 4.470348e-08f);
			Bone_04.localEulerAngles = new Vector3(5.926315e-05f, 1.592722e-06f, 24.36621f);
			// Bone_05 takes a Y offset of +0.0879, against -0.0881 for Bone_01. With the other
			// axes nearly equal, the two four-bone chains are placed on opposite sides of the
			// hips.
			Transform Bone_05 = HipsBone.GetChild (1);
			Bone_05.localPosition = new Vector3(-0.03547795f, 0.08789942f, -0.007801119f);
			Bone_05.localEulerAngles = new Vector3(270f, 143.4186f, 0f);
			Transform Bone_06 = Bone_05.GetChild (0);
			Bone_06.localPosition = new Vector3(-0.3379478f, -5.997242e-06f, -2.56513e-06f);
			Bone_06.localEulerAngles = new Vector3(1.268732e-05f, -4.494097e-06f, 93.35539f);
			Transform Bone_07 = Bone_06.GetChild (0);
			Bone_07.localPosition = new Vector3(-0.2806143f, -1.639128e-07f, 0f);
			Bone_07.localEulerAngles = new Vector3(-2.100059e-06f, -6.205555e-07f, 286.4621f);
			Transform Bone_08 = Bone_07.GetChild (0);
			Bone_08.localPosition = new Vector3(-0.1731401f, 1.363456e-06f, -7.450581e-09f);
			Bone_08.localEulerAngles = new Vector3(-5.998589e-05f, -3.085087e-09f, 335.6338f);
			// Bone_09 to Bone_11 form a single unbranched run under the hips. Branching only
			// begins at Bone_11, which must therefore have at least three children.
			Transform Bone_09 = HipsBone.GetChild (2);
			Bone_09.localPosition = new Vector3(-0.08446184f, 4.711195e-08f, -0.05061501f);
			Bone_09.localEulerAngles = new Vector3(-2.04621e-05f, 29.18768f, -8.559608e-06f);
			Transform Bone_10 = Bone_09.GetChild (0);
			Bone_10.localPosition = new Vector3(-0.1276674f, 2.830846e-08f, -6.556332e-09f);
			Bone_10.localEulerAngles = new Vector3(3.447337e-06f, 13.36291f, 4.928225e-06f);
			Transform Bone_11 = Bone_10.GetChild (0);
			Bone_11.localPosition = new Vector3(-0.1149192f, -4.102154e-08f, 2.936079e-07f);
			Bone_11.localEulerAngles = new Vector3(4.257807e-06f, 15.55955f, 1.848561e-06f);
			Transform Bone_12 = Bone_11.GetChild (0);
			// Bone_12 is Bone_11's first child and starts a chain of four bones ending at Bone_15.
			// Its counterpart is Bone_40, Bone_11's third child, whose Y offset is +0.0298 against
			// -0.0300 here.
			Bone_12.localPosition = new Vector3(-0.165553f, -0.02998235f, 0.107067f);
			Bone_12.localEulerAngles = new Vector3(5.024281f, 356.344f, 72.97295f);
			Transform Bone_13 = Bone_12.GetChild (0);
			Bone_13.localPosition = new Vector3(-0.1750821f, 1.349012e-05f, 2.927149e-06f);
			Bone_13.localEulerAngles = new Vector3(325.235f, 54.48684f, 54.17299f);
			Transform Bone_14 = Bone_13.GetChild (0);
			Bone_14.localPosition = new Vector3(-0.2326568f, 9.080994e-06f, 6.252068e-06f);
			Bone_14.localEulerAngles = new Vector3(2.570357f, 70.44198f, 1.615017f);
			Transform Bone_15 = Bone_14.GetChild (0);
			Bone_15.localPosition = new Vector3(-0.2662444f, 0f, -1.192093e-07f);
			Bone_15.localEulerAngles = new Vector3(358.4114f, 352.1895f, 349.7687f);
			// Bone_15 is expected to have five children. Indices 0 to 3 each carry a single
			// further bone, and index 4 carries two (Bone_24 to 26), so the tree under Bone_15
			// must match this shape exactly.
			Transform Bone_16 = Bone_15.GetChild (0);
			Bone_16.localPosition = new Vector3(-0.08181554f, -0.01204133f, 0.02999806f);
			Bone_16.localEulerAngles = new Vector3(280.2454f, 296.7028f, 70.42023f);
			Transform Bone_17 = Bone_16.GetChild (0);
			Bone_17.localPosition = new Vector3(-0.03698981f, -1.490116e-08f, 0f);
			Bone_17.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);
			Transform Bone_18 = Bone_15.GetChild (1);
			Bone_18.localPosition = new Vector3(-0.08242205f, -0.006685495f, 0.00714761f);
			Bone_18.localEulerAngles = new Vector3(279.5247f, 260.2328f, 99.20233f);
			Transform Bone_19 = Bone_18.GetChild (0);
			Bone_19.localPosition = new Vector3(-0.04062366f, -1.396984e-08f, 2.384186e-07f);
			Bone_19.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);
			Transform Bone_20 = Bone_15.GetChild (2);
			Bone_20.localPosition = new Vector3(-0.07006621f, -0.01011074f, -0.03599965f);
			Bone_20.localEulerAngles = new Vector3(282.179f, 249.4109f, 107.0145f);
			Transform Bone_21 = Bone_20.GetChild (0);
			Bone_21.localPosition = new Vector3(-0.03542989f, -9.26666e-08f, 0f);
			Bone_21.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);
			Transform Bone_22 = Bone_15.GetChild (3);
			Bone_22.localPosition = new Vector3(-0.07574546f, -0.007167697f, -0.01563078f);
			Bone_22.localEulerAngles = new Vector3(278.2359f, 261.7669f, 98.19352f);
			Transform Bone_23 = Bone_22.GetChild (0);
			Bone_23.localPosition = new Vector3(-0.04465726f, -4.470348e-08f, 0f);
			Bone_23.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);
			// The fifth child of Bone_15 sits much closer to its parent's origin on X (-0.0154)
			// than its four siblings (about -0.07 to -0.08). It is also the only one followed by
			// two more bones instead of one.
			Transform Bone_24 = Bone_15.GetChild (4);
			Bone_24.localPosition = new Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
			Bone_24.localEulerAngles = new Vector3(299.0878f, 356.7689f, 47.75141f);
			Transform Bone_25 = Bone_24.GetChild (0);
			Bone_25.localPosition = new Vector3(-0.03487182f, 1.490116e-07f, 0f);
			Bone_25.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
			Transform Bone_26 = Bone_25.GetChild (0);
			Bone_26.localPosition = new Vector3(-0.02966973f, -3.278255e-07f, 1.788139e-07f);
			Bone_26.localEulerAngles = new Vector3(351.7755f, 9.602502f, 351.0843f);
			// Bone_27 is Bone_11's second child, sitting between the two four-bone branches. It
			// leads through Bone_28, which must have at least eleven children (indices 0 to 10).
			// The values are set in index order, so removing or inserting one of those children
			// shifts every later assignment onto the wrong transform.
			Transform Bone_27 = Bone_11.GetChild (1);
			Bone_27.localPosition = new Vector3(-0.3021147f, -4.102847e-07f, 3.462187e-07f);
			Bone_27.localEulerAngles = new Vector3(-6.822927e-05f, 30.18108f, -2.371941e-05f);
			Transform Bone_28 = Bone_27.GetChild (0);
			Bone_28.localPosition = new Vector3(-0.105352f, 1.455192e-11f, 0f);
			Bone_28.localEulerAngles = new Vector3(-8.206208e-05f, 356.7297f, -1.746047e-06f);
			Transform Bone_29 = Bone_28.GetChild (0);
			Bone_29.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			// Bone_29 and Bone_30 have Y offsets of nearly opposite sign (-0.0629 and +0.0631).
			// Their X angles are 74.99981 and 284.9998, and since 284.9998 equals -75.0002
			// degrees, the pair is rotated by equal and opposite amounts.
			Bone_29.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
			Transform Bone_30 = Bone_28.GetChild (1);
			Bone_30.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			Bone_30.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			Transform Bone_31 = Bone_28.GetChild (2);
			Bone_31.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			Bone_31.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
			Transform Bone_32 = Bone_28.GetChild (3);
			Bone_32.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			Bone_32.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			Transform Bone_33 = Bone_28.GetChild (4);
			Bone_33.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			Bone_33.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			// Bone_33 and Bone_34 receive exactly the same localPosition and differ only in the Y
			// angle (85.20929 against 64.9615). Bone_35 and Bone_36 repeat this on the +Y side
			// with the two angles swapped, so each pair shares an origin under Bone_28.
			Transform Bone_34 = Bone_28.GetChild (5);
			Bone_34.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			Bone_34.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			Transform Bone_35 = Bone_28.GetChild (6);
			Bone_35.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			Bone_35.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			Transform Bone_36 = Bone_28.GetChild (7);
			Bone_36.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			Bone_36.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			Transform Bone_37 = Bone_28.GetChild (8);
			// Bone_37 sits almost on Bone_28's central plane, with a Y offset of about -0.0001. It
			// is the only one of Bone_28's eleven children without a sign-flipped partner.
			Bone_37.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			Bone_37.localEulerAngles = new Vector3(270f, 110.0304f, 0f);
			Transform Bone_38 = Bone_28.GetChild (9);
			Bone_38.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			Bone_38.localEulerAngles = new Vector3(79.99979f, 173.2735f, 90.00011f);
			Transform Bone_39 = Bone_28.GetChild (10);
			Bone_39.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			Bone_39.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
			// Bone_40 begins the second four-bone chain off Bone_11. Under it, Bone_43 must again
			// have five children with the same 1, 1, 1, 1, 2 descendant counts as Bone_15.
			Transform Bone_40 = Bone_11.GetChild (2);
			Bone_40.localPosition = new Vector3(-0.1655517f, 0.02977972f, 0.1070669f);
			Bone_40.localEulerAngles = new Vector3(2.606446f, 358.6757f, 286.9777f);
			Transform Bone_41 = Bone_40.GetChild (0);
			Bone_41.localPosition = new Vector3(-0.1750783f, -9.631862e-06f, 3.560355e-07f);
			Bone_41.localEulerAngles = new Vector3(32.41778f, 44.88823f, 304.9168f);
			Transform Bone_42 = Bone_41.GetChild (0);
			Bone_42.localPosition = new Vector3(-0.2326621f, -6.86901e-06f, 9.056935e-06f);
			Bone_42.localEulerAngles = new Vector3(358.5936f, 100.7047f, 357.3098f);
			Transform Bone_43 = Bone_42.GetChild (0);
			Bone_43.localPosition = new Vector3(-0.2662443f, 0f, 1.043081e-07f);
			// Many angles here pair with the other side by a 360 complement. For example, 10.23131
			// against 349.7687 on Bone_15 sums to 360, so the two Z turns are equal in size and
			// opposite in sign.
			Bone_43.localEulerAngles = new Vector3(1.588633f, 352.1895f, 10.23131f);
			Transform Bone_44 = Bone_43.GetChild (0);
			Bone_44.localPosition = new Vector3(-0.08181551f, 0.01204133f, 0.02999806f);
			Bone_44.localEulerAngles = new Vector3(79.75455f, 296.7026f, 289.5796f);
			Transform Bone_45 = Bone_44.GetChild (0);
			Bone_45.localPosition = new Vector3(-0.03698975f, 0f, 0f);
			Bone_45.localEulerAngles = new Vector3(0.08550654f, 356.1723f, 0.767619f);
			Transform Bone_46 = Bone_43.GetChild (1);
			Bone_46.localPosition = new Vector3(-0.08242214f, 0.006685615f, 0.007147608f);
			Bone_46.localEulerAngles = new Vector3(80.47527f, 260.2328f, 260.7976f);
			Transform Bone_47 = Bone_46.GetChild (0);
			Bone_47.localPosition = new Vector3(-0.04062346f, 5.587935e-09f, 0f);
			Bone_47.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);
			Transform Bone_48 = Bone_43.GetChild (2);
			Bone_48.localPosition = new Vector3(-0.07006618f, 0.01011074f, -0.0359996f);
			Bone_48.localEulerAngles = new Vector3(77.82101f, 249.4108f, 252.9854f);
			Transform Bone_49 = Bone_48.GetChild (0);
			Bone_49.localPosition = new Vector3(-0.0354301f, 1.396984e-09f, 0f);
			Bone_49.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);
			Transform Bone_50 = Bone_43.GetChild (3);
			Bone_50.localPosition = new Vector3(-0.07574543f, 0.007167697f, -0.01563078f);
			Bone_50.localEulerAngles = new Vector3(81.76409f, 261.7672f, 261.8066f);
			Transform Bone_51 = Bone_50.GetChild (0);
			Bone_51.localPosition = new Vector3(-0.04465714f, -5.587935e-09f, 0f);
			Bone_51.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);
			Transform Bone_52 = Bone_43.GetChild (4);
			Bone_52.localPosition = new Vector3(-0.01540938f, 0.02341378f, 0.03159124f);
			Bone_52.localEulerAngles = new Vector3(60.91214f, 356.7688f, 312.2485f);
			Transform Bone_53 = Bone_52.GetChild (0);
			Bone_53.localPosition = new Vector3(-0.03487167f, 0f, 5.960464e-08f);
			Bone_53.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
			Transform Bone_54 = Bone_53.GetChild (0);
			Bone_54.localPosition = new Vector3(-0.02966979f, 2.682209e-07f, 5.960464e-08f);
			// This is the last write of the first branch. Nothing after it reads the transforms
			// back, so the pose takes effect only when Unity next uses the hierarchy.
			Bone_54.localEulerAngles = new Vector3(8.224443f, 9.602464f, 8.915687f);
		} else {
			// The else branch uses a different coordinate set and also expects a different tree
			// shape, so a rig that fits one branch can throw an out-of-bounds error in the other.
			// Here the hips sit about 0.81 units up, against 0.68 in the first branch.
			HipsBone.localPosition = new Vector3(0.0002195719f, 0.8068367f, 0.009219935f);
			HipsBone.localEulerAngles = new Vector3(32.18811f, 179.9889f, 269.7768f);
			// As in the first branch, the hips' children 0 and 1 are four-bone chains and child 2
			// is the long chain. Here, though, the Y offsets of the first two children carry the
			// opposite sign: +0.058 for child 0 and -0.058 for child 1.
			Transform Bone_01 = HipsBone.GetChild (0);
			Bone_01.localPosition = new Vector3(-0.04617324f, 0.05801301f, 0.01610087f);
			Bone_01.localEulerAngles = new Vector3(270f, 228.9789f, 0f);
			Transform Bone_02 = Bone_01.GetChild (0);
			Bone_02.localPosition = new Vector3(-0.3833251f, 3.825955e-06f, 9.013987e-06f);
			Bone_02.localEulerAngles = new Vector3(3.503185e-05f, -2.291239e-05f, 268.5163f);
			Transform Bone_03 = Bone_02.GetChild (0);
			Bone_03.localPosition = new Vector3(-0.3565308f, 3.539026e-08f, 2.980232e-08f);
			Bone_03.localEulerAngles = new Vector3(3.908585e-05f, 8.049882e-06f, 58.24966f);
			Transform Bone_04 = Bone_03.GetChild (0);
			Bone_04.localPosition = new Vector3(-0.156381f, 4.470348e-08f, -2.607703e-08f);
			Bone_04.localEulerAngles = new Vector3(2.115698e-05f, 0.0001146657f, 35.01422f);
			Transform Bone_05 = HipsBone.GetChild (1);
			Bone_05.localPosition = new Vector3(-0.04579081f, -0.05798663f, 0.01588259f);
			Bone_05.localEulerAngles = new Vector3(90f, 227.4048f, 0f);
			Transform Bone_06 = Bone_05.GetChild (0);
			Bone_06.localPosition = new Vector3(-0.3833113f, -8.294418e-06f, 5.311056e-07f);
			Bone_06.localEulerAngles = new Vector3(-4.260941e-05f, -1.69487e-05f, 75.938f);
			Transform Bone_07 = Bone_06.GetChild (0);
			Bone_07.localPosition = new Vector3(-0.3565309f, -2.8871e-08f, 7.450581e-09f);
			Bone_07.localEulerAngles = new Vector3(-4.664854e-05f, 3.261496e-06f, 301.7503f);
			Transform Bone_08 = Bone_07.GetChild (0);
			Bone_08.localPosition = new Vector3(-0.156381f, -2.235174e-08f, 0f);
			Bone_08.localEulerAngles = new Vector3(-2.679947e-05f, 0.0001522082f, 324.9858f);
			Transform Bone_09 = HipsBone.GetChild (2);
			Bone_09.localPosition = new Vector3(-0.1239196f, -2.390007e-07f, 0.04192331f);
			Bone_09.localEulerAngles = new Vector3(0.1672475f, 313.411f, 0.2537087f);
			Transform Bone_10 = Bone_09.GetChild (0);
			Bone_10.localPosition = new Vector3(-0.09622909f, -4.017287e-07f, 5.389967e-07f);
			Bone_10.localEulerAngles = new Vector3(0.3281007f, 355.077f, 359.9232f);
			// Branching starts one level higher than in the first branch. Bone_10 here plays the
			// role that Bone_11 plays there, with its children 0, 1 and 2 starting the two
			// four-bone chains and the middle run. The chain under the hips' third child is
			// therefore expected to be one bone shorter before it splits.
			Transform Bone_11 = Bone_10.GetChild (0);
			Bone_11.localPosition = new Vector3(-0.1364426f, 0.01916992f, -0.04889555f);
			Bone_11.localEulerAngles = new Vector3(353.2133f, 213.7289f, 234.4324f);
			Transform Bone_12 = Bone_11.GetChild (0);
			Bone_12.localPosition = new Vector3(-0.1103905f, -1.331861e-06f, 2.736668e-07f);
			Bone_12.localEulerAngles = new Vector3(343.6758f, 30.17997f, 74.00199f);
			Transform Bone_13 = Bone_12.GetChild (0);
			Bone_13.localPosition = new Vector3(-0.2227009f, 4.365526e-06f, 2.410948e-06f);
			Bone_13.localEulerAngles = new Vector3(1.941164f, 97.03751f, 357.6754f);
			Transform Bone_14 = Bone_13.GetChild (0);
			Bone_14.localPosition = new Vector3(-0.2211413f, 5.960464e-08f, 5.960464e-08f);
			Bone_14.localEulerAngles = new Vector3(354.3969f, 359.0786f, 334.549f);
			// Bone_14 must have five children. In this branch each of indices 0 to 3 carries two
			// further bones and index 4 carries three (Bone_27 to 30), one deeper per child than
			// the first branch expects under Bone_15.
			Transform Bone_15 = Bone_14.GetChild (0);
			Bone_15.localPosition = new Vector3(-0.06334043f, -0.01603705f, 0.01099667f);
			Bone_15.localEulerAngles = new Vector3(292.9987f, 314.1065f, 46.98738f);
			Transform Bone_16 = Bone_15.GetChild (0);
			Bone_16.localPosition = new Vector3(-0.03372908f, 0f, 1.788139e-07f);
			Bone_16.localEulerAngles = new Vector3(358.0755f, 353.1005f, 359.59f);
			Transform Bone_17 = Bone_16.GetChild (0);
			Bone_17.localPosition = new Vector3(-0.03387171f, -4.097819e-08f, -1.788139e-07f);
			Bone_17.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
			Transform Bone_18 = Bone_14.GetChild (1);
			Bone_18.localPosition = new Vector3(-0.06222486f, -0.01059163f, -0.004331768f);
			Bone_18.localEulerAngles = new Vector3(291.6972f, 318.1721f, 36.9649f);
			Transform Bone_19 = Bone_18.GetChild (0);
			Bone_19.localPosition = new Vector3(-0.03774747f, -7.450581e-09f, 5.960464e-08f);
			Bone_19.localEulerAngles = new Vector3(357.9431f, 350.8768f, 0.5898216f);
			Transform Bone_20 = Bone_19.GetChild (0);
			Bone_20.localPosition = new Vector3(-0.03506222f, -2.980232e-08f, 0f);
			Bone_20.localEulerAngles = new Vector3(0.357398f, 4.060233f, 358.8235f);
			Transform Bone_21 = Bone_14.GetChild (2);
			Bone_21.localPosition = new Vector3(-0.05091316f, -0.006859481f, -0.03372912f);
			Bone_21.localEulerAngles = new Vector3(294.4751f, 308.4179f, 42.07704f);
			Transform Bone_22 = Bone_21.GetChild (0);
			Bone_22.localPosition = new Vector3(-0.03311792f, -1.490116e-08f, -5.960464e-08f);
			Bone_22.localEulerAngles = new Vector3(357.3935f, 357.2401f, 3.91792f);
			Transform Bone_23 = Bone_22.GetChild (0);
			Bone_23.localPosition = new Vector3(-0.02251947f, -1.490116e-08f, 1.192093e-07f);
			Bone_23.localEulerAngles = new Vector3(0.9155126f, 346.9229f, 357.6108f);
			Transform Bone_24 = Bone_14.GetChild (3);
			Bone_24.localPosition = new Vector3(-0.05900744f, -0.006697536f, -0.01887964f);
			Bone_24.localEulerAngles = new Vector3(287.7178f, 281.0445f, 71.08328f);
			Transform Bone_25 = Bone_24.GetChild (0);
			Bone_25.localPosition = new Vector3(-0.03794667f, 7.450581e-09f, 0f);
			Bone_25.localEulerAngles = new Vector3(358.1884f, 356.6592f, 358.9679f);
			Transform Bone_26 = Bone_25.GetChild (0);
			Bone_26.localPosition = new Vector3(-0.03089359f, -3.72529e-08f, 0f);
			Bone_26.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
			// The fifth child again sits nearest to its parent on X (-0.0130, against about -0.05
			// to -0.06 for its siblings). It is also the longest sub-chain, at four bones.
			Transform Bone_27 = Bone_14.GetChild (4);
			Bone_27.localPosition = new Vector3(-0.01302442f, -0.01868105f, 0.01609422f);
			Bone_27.localEulerAngles = new Vector3(343.3947f, 17.73842f, 31.20072f);
			Transform Bone_28 = Bone_27.GetChild (0);
			Bone_28.localPosition = new Vector3(-0.02578554f, 0f, 1.192093e-07f);
			Bone_28.localEulerAngles = new Vector3(6.467418f, 346.0081f, 352.3538f);
			Transform Bone_29 = Bone_28.GetChild (0);
			Bone_29.localPosition = new Vector3(-0.02632692f, 0f, -1.937151e-07f);
			Bone_29.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
			Transform Bone_30 = Bone_29.GetChild (0);
			Bone_30.localPosition = new Vector3(-0.02559683f, -2.384186e-07f, -1.937151e-07f);
			// Bone_30's angles are all under 1 degree, and its X and Z parts are under 2e-04. It
			// stays nearly aligned with Bone_29 and differs mostly in its offset.
			Bone_30.localEulerAngles = new Vector3(0.0001626234f, 0.8346767f, 9.049999e-05f);
			// Bone_31 is Bone_10's second child. It leads through Bone_32, which, like Bone_28 in
			// the first branch, must have at least eleven children addressed by index 0 to 10.
			Transform Bone_31 = Bone_10.GetChild (1);
			Bone_31.localPosition = new Vector3(-0.2268098f, -3.619625e-07f, -1.724876e-08f);
			Bone_31.localEulerAngles = new Vector3(359.6979f, 338.7261f, 359.3732f);
			Transform Bone_32 = Bone_31.GetChild (0);
			Bone_32.localPosition = new Vector3(-0.06577611f, -9.313226e-10f, 0f);
			Bone_32.localEulerAngles = new Vector3(0.1665972f, 1.745714f, 0.5796989f);
			Transform Bone_33 = Bone_32.GetChild (0);
			Bone_33.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			Bone_33.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			// Bone_33 and Bone_34 share the Y angle 275.303 but take X angles of 270 and 90. With
			// Y offsets of +0.078 and -0.079, they are the same turn pointed opposite ways.
			Transform Bone_34 = Bone_32.GetChild (1);
			Bone_34.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			Bone_34.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			Transform Bone_35 = Bone_32.GetChild (2);
			Bone_35.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			Bone_35.localEulerAngles = new Vector3(289.8464f, 5.438497f, 269.8558f);
			Transform Bone_36 = Bone_32.GetChild (3);
			Bone_36.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			Bone_36.localEulerAngles = new Vector3(69.84628f, 5.16957f, 89.85797f);
			Transform Bone_37 = Bone_32.GetChild (4);
			Bone_37.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			Bone_37.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			Transform Bone_38 = Bone_32.GetChild (5);
			// Bone_37 and Bone_38 have nearly the same localPosition (within about 0.002 on each
			// axis) but very different angles. Bone_40 and Bone_39 repeat this on the -Y side.
			Bone_38.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			Bone_38.localEulerAngles = new Vector3(82.82389f, 214.6237f, 270.9308f);
			Transform Bone_39 = Bone_32.GetChild (6);
			Bone_39.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			Bone_39.localEulerAngles = new Vector3(82.52898f, 32.81564f, 89.10786f);
			Transform Bone_40 = Bone_32.GetChild (7);
			Bone_40.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			Bone_40.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			Transform Bone_41 = Bone_32.GetChild (8);
			Bone_41.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			Bone_41.localEulerAngles = new Vector3(90f, 250.5502f, 0f);
			Transform Bone_42 = Bone_32.GetChild (9);
			Bone_42.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			Bone_42.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			Transform Bone_43 = Bone_32.GetChild (10);
			Bone_43.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			Bone_43.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			// Bone_44 starts the second four-bone chain off Bone_10. Bone_47 at its end must have
			// five children with 2, 2, 2, 2, 3 descendants, matching Bone_14.
			Transform Bone_44 = Bone_10.GetChild (2);
			Bone_44.localPosition = new Vector3(-0.1365458f, -0.01876401f, -0.04880002f);
			Bone_44.localEulerAngles = new Vector3(359.337f, 224.0041f, 126.5454f);
			Transform Bone_45 = Bone_44.GetChild (0);
			Bone_45.localPosition = new Vector3(-0.110391f, 1.138064e-06f, -1.057162e-07f);
			Bone_45.localEulerAngles = new Vector3(24.34521f, 32.70118f, 286.8764f);
			Transform Bone_46 = Bone_45.GetChild (0);
			Bone_46.localPosition = new Vector3(-0.2226929f, -7.581985e-06f, -2.295726e-06f);
			Bone_46.localEulerAngles = new Vector3(359.5511f, 65.71299f, 2.994732f);
			Transform Bone_47 = Bone_46.GetChild (0);
			Bone_47.localPosition = new Vector3(-0.2211413f, 0f, 9.685755e-08f);
			// The Z angle 25.45103 pairs with 334.549 on Bone_14. They sum to 360, so the two
			// bones turn by the same amount in opposite directions about Z.
			Bone_47.localEulerAngles = new Vector3(5.603058f, 359.0786f, 25.45103f);
			Transform Bone_48 = Bone_47.GetChild (0);
			Bone_48.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			Bone_48.localEulerAngles = new Vector3(67.00131f, 314.1064f, 313.0126f);
			Transform Bone_49 = Bone_48.GetChild (0);
			Bone_49.localPosition = new Vector3(-0.03372908f, 0f, 0f);
			Bone_49.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
			Transform Bone_50 = Bone_49.GetChild (0);
			Bone_50.localPosition = new Vector3(-0.03387165f, 2.235174e-08f, 0f);
			Bone_50.localEulerAngles = new Vector3(-0.005117924f, 1.351401f, 0.04319893f);
			Transform Bone_51 = Bone_47.GetChild (1);
			Bone_51.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			Bone_51.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
			Transform Bone_52 = Bone_51.GetChild (0);
			Bone_52.localPosition = new Vector3(-0.0377475f, 7.450581e-09f, 0f);
			Bone_52.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
			Transform Bone_53 = Bone_52.GetChild (0);
			Bone_53.localPosition = new Vector3(-0.03506213f, 2.235174e-08f, 0f);
			Bone_53.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
			Transform Bone_54 = Bone_47.GetChild (2);
			Bone_54.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			Bone_54.localEulerAngles = new Vector3(65.52493f, 308.4178f, 317.9229f);
			Transform Bone_55 = Bone_54.GetChild (0);
			Bone_55.localPosition = new Vector3(-0.03311786f, 1.490116e-08f, 0f);
			Bone_55.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
			Transform Bone_56 = Bone_55.GetChild (0);
			Bone_56.localPosition = new Vector3(-0.02251944f, 7.450581e-09f, 0f);
			Bone_56.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
			Transform Bone_57 = Bone_47.GetChild (3);
			Bone_57.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			Bone_57.localEulerAngles = new Vector3(72.28221f, 281.0445f, 288.9167f);
			Transform Bone_58 = Bone_57.GetChild (0);
			Bone_58.localPosition = new Vector3(-0.03794661f, 0f, 0f);
			Bone_58.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
			Transform Bone_59 = Bone_58.GetChild (0);
			Bone_59.localPosition = new Vector3(-0.03089374f, 1.490116e-08f, 0f);
			Bone_59.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
			// Bone_60 is Bone_47's fifth child, reached by index 4, and leads the three-bone run
			// that ends at Bone_63.
			Transform Bone_60 = Bone_47.GetChild (4);
			Bone_60.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			Bone_60.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
			Transform Bone_61 = Bone_60.GetChild (0);
			Bone_61.localPosition = new Vector3(-0.02578545f, 0f, -2.980232e-08f);
			Bone_61.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
			Transform Bone_62 = Bone_61.GetChild (0);
			Bone_62.localPosition = new Vector3(-0.02632698f, -1.192093e-07f, 1.490116e-08f);
			Bone_62.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
			Transform Bone_63 = Bone_62.GetChild (0);
			Bone_63.localPosition = new Vector3(-0.02559677f, 2.384186e-07f, -3.129244e-07f);
			// This last write finishes the else branch. As in the first branch, every assignment
			// is to a local value fetched from a parent already held, so the order of these
			// statements does not change the resulting pose.
			Bone_63.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951887e-05f);

		}
	}

}

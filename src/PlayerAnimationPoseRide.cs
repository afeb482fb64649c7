/*
 * Snaps a character rig into one fixed riding pose by writing hard-coded local positions and Euler
 * angles onto the hips transform and a chain of its descendants. Apply picks one of two tables by
 * whether the hips object's name starts with "Male", then walks the hierarchy purely by child
 * index, so each table fits only a rig whose children sit in exactly that order. The class keeps
 * no state, so every call writes the same values, and applying it twice gives the same pose as
 * applying it once. Because every assignment is local, each bone's final placement depends only on
 * its own two values and its parent's transform, not on the order of the assignments.
 */
using UnityEngine;

/// <summary>
/// Has no fields, and all pose data lives as literals inside Apply, so changing the pose means
/// editing those numbers directly in whichever branch matches the target rig.
/// </summary>
public class PlayerAnimationPoseRide : PlayerAnimationPoseBase
{
	// ===== オーバーライド関数

	public override void Apply(Transform HipsBone)
	{
		// String.StartsWith with a single string argument is case-sensitive and culture-aware, so
		// "MaleHips" takes this branch while "maleHips", or a name that only contains "Male" later
		// on, falls to the second table. A null or destroyed HipsBone throws here, before any bone
		// is changed.
		if (HipsBone.name.StartsWith("Male")) {

			// 自分に
			HipsBone.localPosition = new Vector3(0.0001163483f, 0.4965744f, -0.06249046f);
			// A turn of 270 degrees about Z equals -90 degrees. With X and Y at zero, the hips are
			// turned a quarter turn about their local Z axis relative to their parent.
			HipsBone.localEulerAngles = new Vector3(0, 0, 270);

			// 0. RightUpperLeg
			Transform rightUpperLeg = HipsBone.GetChild(0);
			// GetChild(0) is taken to be the right leg chain. GetChild throws when the index is at
			// or past childCount, so a rig with fewer children stops the pose partway and leaves
			// the bones already written in their new positions.
			rightUpperLeg.localPosition = new Vector3(-0.0519638f, -0.08099176f, -0.1019573f);
			// Unity applies Euler angles in Z, X, Y order, so this thigh rotation is one combined
			// turn. The three values only make sense together and should be replaced as a set, not
			// tuned one axis at a time.
			rightUpperLeg.localEulerAngles = new Vector3(61.37131f, 238.396f, 100.7447f);

			// 0. RightLowerLeg
			Transform rightLowerLeg = rightUpperLeg.GetChild(0);
			// A child bone here sits along its parent's negative X axis, so -0.3599 is the
			// distance from the hip joint to the knee. A rig with different proportions needs its
			// own offsets.
			rightLowerLeg.localPosition = new Vector3(-0.3599297f, -0.06170892f, 8.502089E-06f);
			// The X and Y values are effectively zero, so the knee bends only about Z: 287.3188 is
			// a turn of 287.3188 - 360 = -72.68 degrees.
			rightLowerLeg.localEulerAngles = new Vector3(2.345296E-05f, -8.918822E-06f, 287.3188f);

			// 0. RightFoot
			Transform rightFoot = rightLowerLeg.GetChild(0);
			rightFoot.localPosition = new Vector3(-0.3069766f, 0.003254587f, 0.006858371f);
			// The foot's Z of 89.77 largely undoes the knee's -72.68 bend plus the thigh's
			// rotation, and X and Y give the small sideways tilt.
			rightFoot.localEulerAngles = new Vector3(4.699692f, 342.3479f, 89.76962f);

			// 0. RightToes
			Transform rightToes = rightFoot.GetChild(0);
			rightToes.localPosition = new Vector3(-0.1731402f, -1.374632E-06f, 4.470348E-08f);
			// Only the Z value matters here: the toe bone turns 24.37 degrees about its local Z
			// axis relative to the foot.
			rightToes.localEulerAngles = new Vector3(5.926319E-05f, 0f, 24.36621f);



			// 1. LeftUpperLeg
			Transform leftUpperLeg = HipsBone.GetChild(1);
			// The left leg is hips child index 1. Its offset differs from the right leg's in all
			// three axes, because the hips rotation set above changes what each local axis means.
			leftUpperLeg.localPosition = new Vector3(-0.05222322f, 0.03781128f, -0.03040886f);
			leftUpperLeg.localEulerAngles = new Vector3(299.3745f, 226.8012f, 276.6174f);

			// 0. LeftLowerLeg
			Transform leftLowerLeg = leftUpperLeg.GetChild(0);
			leftLowerLeg.localPosition = new Vector3(-0.3169411f, 0.06002069f, -3.310794E-06f);
			// The left knee's 72.8255 about Z is close to the negated right-knee bend of -72.68,
			// so the two knees flex by nearly the same amount in opposite local directions.
			leftLowerLeg.localEulerAngles = new Vector3(0, 0, 72.8255f);

			// 0. LeftFoot
			Transform leftFoot = leftLowerLeg.GetChild(0);
			leftFoot.localPosition = new Vector3(-0.3174539f, -0.002406064f, 0.006671557f);
			// 263.2332 about Z (-96.77) is the left counterpart of the right foot's 89.77. The
			// other two axes also differ, because the thighs are not exact mirrors.
			leftFoot.localEulerAngles = new Vector3(353.5867f, 345.1352f, 263.2332f);

			// 0. LeftToes
			Transform leftToes = leftFoot.GetChild(0);
			leftToes.localPosition = new Vector3(-0.1731401f, 1.363456E-06f, -7.450581E-09f);
			// -5.99859E-05 is a tiny negative angle. Unity stores it as an equivalent quaternion,
			// so reading localEulerAngles back can return a value just under 360 instead.
			leftToes.localEulerAngles = new Vector3(-5.99859E-05f, 0f, 335.6338f);



			// 2. Abdomen
			Transform abdomen = HipsBone.GetChild(2);
			// The abdomen is hips child index 2, after both legs. The torso chain below continues
			// through child index 0 at each level up to UpperChest.
			abdomen.localPosition = new Vector3(-0.05744934f, -0.01450349f, -0.0781765f);
			abdomen.localEulerAngles = new Vector3(3.640737f, 23.18888f, 359.2206f);

			// 0. Chest
			Transform chest = abdomen.GetChild(0);
			chest.localPosition = new Vector3(-0.1276673f, 3.637979E-11f, -1.490116E-08f);
			// 359.1924 on Y is a turn of about -0.81 degrees, and UpperChest adds about -1.22
			// more, so Chest and UpperChest only make small corrections.
			chest.localEulerAngles = new Vector3(0, 359.1924f, 0);

			// 0. UpperChest
			Transform upperChest = chest.GetChild(0);
			upperChest.localPosition = new Vector3(-0.1149184f, 2.910383E-11f, 0f);
			upperChest.localEulerAngles = new Vector3(0, 358.778f, 0);


			// 0. Neck
			Transform neck = upperChest.GetChild(0);
			// The neck offset has sizeable Y and Z parts as well as its length along X, so it sits
			// off the UpperChest axis rather than directly on it.
			neck.localPosition = new Vector3(-0.1655487f, -0.02998226f, 0.1070656f);
			neck.localEulerAngles = new Vector3(25.73686f, 349.4267f, 71.10576f);

			// 0. Head
			Transform head = neck.GetChild(0);
			head.localPosition = new Vector3(-0.1855884f, -0.02112725f, 0.005035155f);
			head.localEulerAngles = new Vector3(359.4897f, 24.65323f, 61.10508f);

			// 0. Hover_Helmet01
			Transform hover_Helmet01 = head.GetChild(0);
			// In this rig Hover_Helmet01 hangs directly from Head at index 0. The second table
			// reaches the same-named bones through an extra Helmet bone instead.
			hover_Helmet01.localPosition = new Vector3(-0.2090088f, 0.003687689f, -0.03085312f);
			hover_Helmet01.localEulerAngles = new Vector3(359.9843f, 85.77341f, 26.40867f);

			// 0. Hover_Helmet01_p01
			Transform hover_Helmet01_p01 = hover_Helmet01.GetChild(0);
			// Hover_Helmet01_p01 must have at least five children, indices 0 through 4, for the
			// GetChild calls that follow to succeed.
			hover_Helmet01_p01.localPosition = new Vector3(-0.2662444f, 0f, -1.192093E-07f);
			hover_Helmet01_p01.localEulerAngles = new Vector3(358.4114f, 352.1895f, 349.7687f);

			// 0. Hover_Helmet01_p01_p01
			Transform hover_Helmet01_p01_p01 = hover_Helmet01_p01.GetChild(0);
			// Each branch under Hover_Helmet01_p01 is two bones deep, except index 4, whose chain
			// continues one more level to Hover_Helmet01_p01_p06.
			hover_Helmet01_p01_p01.localPosition = new Vector3(-0.08181554f, -0.01204133f, 0.02999806f);
			hover_Helmet01_p01_p01.localEulerAngles = new Vector3(280.2454f, 296.7028f, 70.42023f);

			// 0. Hover_Helmet01_p01_p01_p01
			Transform hover_Helmet01_p01_p01_p01 = hover_Helmet01_p01_p01.GetChild(0);
			hover_Helmet01_p01_p01_p01.localPosition = new Vector3(-0.03698981f, -1.490116E-08f, 0f);
			hover_Helmet01_p01_p01_p01.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);

			// 1. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_1 = hover_Helmet01_p01.GetChild(1);
			hover_Helmet01_p01_1.localPosition = new Vector3(-0.08242205f, -0.006685495f, 0.00714761f);
			// The first level of each branch gets a large combined rotation, and its single child
			// below only gets corrections of a few degrees on each axis (values near 0 or 360).
			hover_Helmet01_p01_1.localEulerAngles = new Vector3(279.5247f, 260.2327f, 99.20235f);

			// 0. Hover_Helmet01_p01_p02
			Transform hover_Helmet01_p01_p02 = hover_Helmet01_p01_1.GetChild(0);
			hover_Helmet01_p01_p02.localPosition = new Vector3(-0.04062366f, -1.396984E-08f, 2.384186E-07f);
			hover_Helmet01_p01_p02.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);

			// 2. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_2 = hover_Helmet01_p01.GetChild(2);
			hover_Helmet01_p01_2.localPosition = new Vector3(-0.07006621f, -0.01011074f, -0.03599965f);
			hover_Helmet01_p01_2.localEulerAngles = new Vector3(282.179f, 249.4109f, 107.0145f);

			// 0. Hover_Helmet01_p01_p03
			Transform hover_Helmet01_p01_p03 = hover_Helmet01_p01_2.GetChild(0);
			hover_Helmet01_p01_p03.localPosition = new Vector3(-0.03542989f, -9.26666E-08f, 0f);
			hover_Helmet01_p01_p03.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);

			// 3. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_3 = hover_Helmet01_p01.GetChild(3);
			hover_Helmet01_p01_3.localPosition = new Vector3(-0.07574546f, -0.007167697f, -0.01563078f);
			hover_Helmet01_p01_3.localEulerAngles = new Vector3(278.2359f, 261.7669f, 98.1935f);

			// 0. Hover_Helmet01_p01_p04
			Transform hover_Helmet01_p01_p04 = hover_Helmet01_p01_3.GetChild(0);
			hover_Helmet01_p01_p04.localPosition = new Vector3(-0.04465726f, -4.470348E-08f, 0f);
			hover_Helmet01_p01_p04.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);

			// 4. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_4 = hover_Helmet01_p01.GetChild(4);
			// Index 4 sits closer to the parent's origin (-0.0154 in X) than indices 0 to 3 (-0.07
			// to -0.08), and it turns mostly about Z.
			hover_Helmet01_p01_4.localPosition = new Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
			hover_Helmet01_p01_4.localEulerAngles = new Vector3(299.0878f, 356.7689f, 47.7514f);

			// 0. Hover_Helmet01_p01_p05
			Transform hover_Helmet01_p01_p05 = hover_Helmet01_p01_4.GetChild(0);
			hover_Helmet01_p01_p05.localPosition = new Vector3(-0.03487182f, 1.490116E-07f, 0f);
			hover_Helmet01_p01_p05.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);

			// 0. Hover_Helmet01_p01_p06
			Transform hover_Helmet01_p01_p06 = hover_Helmet01_p01_p05.GetChild(0);
			// 9.602501 on Y is a genuine turn, not near zero, unlike most last-level bones in
			// these branches.
			hover_Helmet01_p01_p06.localPosition = new Vector3(-0.02966973f, -3.278255E-07f, 1.788139E-07f);
			hover_Helmet01_p01_p06.localEulerAngles = new Vector3(351.7755f, 9.602501f, 351.0843f);



			// 1. RightShoulder
			Transform rightShoulder = upperChest.GetChild(1);
			// RightShoulder and LeftShoulder are read from UpperChest indices 1 and 2, after Neck
			// at 0. The second table takes its shoulders from Chest instead.
			rightShoulder.localPosition = new Vector3(-0.2865677f, 2.948223E-07f, 0.02992113f);
			rightShoulder.localEulerAngles = new Vector3(-8.648647E-05f, 353.6558f, -4.07111E-13f);

			// 0. RightUpperArm
			Transform rightUpperArm = rightShoulder.GetChild(0);
			// The X and Z values are effectively zero, so the upper arm only turns 356.7297 - 360
			// = -3.27 degrees about Y.
			rightUpperArm.localPosition = new Vector3(-0.105352f, 1.455192E-11f, 0f);
			rightUpperArm.localEulerAngles = new Vector3(-8.20621E-05f, 356.7297f, 2.035555E-13f);

			// 0. RightLowerArm
			Transform rightLowerArm = rightUpperArm.GetChild(0);
			// RightUpperArm must hold eleven children, indices 0 to 10. A missing one makes the
			// GetChild(10) call for ShieldParent_L throw after the earlier children have been
			// posed.
			rightLowerArm.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			rightLowerArm.localEulerAngles = new Vector3(74.99982f, 173.2736f, 90.00021f);

			// 1. RightUpperArmTwist
			Transform rightUpperArmTwist = rightUpperArm.GetChild(1);
			rightUpperArmTwist.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			// Index 1 pairs with index 0: the X values add up to 360 (284.9998 + 74.99982), Z is
			// 270 against 90, and Y is the same. Index 2 then repeats index 0's rotation and index
			// 3 repeats index 1's.
			rightUpperArmTwist.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);

			// 2. RightLowerArmTwist
			Transform rightLowerArmTwist = rightUpperArm.GetChild(2);
			rightLowerArmTwist.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			rightLowerArmTwist.localEulerAngles = new Vector3(74.99982f, 173.2736f, 90.00021f);

			// 3. RightLowerArmTwist
			Transform rightLowerArmTwist_3 = rightUpperArm.GetChild(3);
			rightLowerArmTwist_3.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			rightLowerArmTwist_3.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);

			// 4. RightItemParent
			Transform rightItemParent = rightUpperArm.GetChild(4);
			// RightItemParent and Weapon_r share one position but differ in Y rotation, 85.20929
			// against 64.9615. LeftItemParent and Weapon_l share the mirrored position and swap
			// those two Y values.
			rightItemParent.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			rightItemParent.localEulerAngles = new Vector3(270f, 85.20929f, 0f);

			// 5. Weapon_r
			Transform weapon_r = rightUpperArm.GetChild(5);
			weapon_r.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			weapon_r.localEulerAngles = new Vector3(270f, 64.9615f, 0f);

			// 6. LeftItemParent
			Transform leftItemParent = rightUpperArm.GetChild(6);
			// The left-side position equals the right-side one with Y negated (0.0536589 against
			// -0.05317605, not exactly equal), so the two item points straddle the arm's local XZ
			// plane.
			leftItemParent.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			leftItemParent.localEulerAngles = new Vector3(270f, 64.9615f, 0f);

			// 7. Weapon_l
			Transform weapon_l = rightUpperArm.GetChild(7);
			weapon_l.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			weapon_l.localEulerAngles = new Vector3(270f, 85.20929f, 0f);

			// 8. WeaponBarrel_R
			Transform weaponBarrel_R = rightUpperArm.GetChild(8);
			weaponBarrel_R.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			// WeaponBarrel_R uses the same X of 270 as the item points, with Y turned further to
			// 110.0304, and sits much nearer the arm origin than they do.
			weaponBarrel_R.localEulerAngles = new Vector3(270f, 110.0304f, 0f);

			// 9. ShieldParent_R
			Transform shieldParent_R = rightUpperArm.GetChild(9);
			// ShieldParent_R and ShieldParent_L differ only in the sign of their Y offset (about
			// 0.052), and their rotations follow the same pairing as indices 0 and 1.
			shieldParent_R.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			shieldParent_R.localEulerAngles = new Vector3(79.99981f, 173.2735f, 90.00014f);

			// 10. ShieldParent_L
			Transform shieldParent_L = rightUpperArm.GetChild(10);
			shieldParent_L.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			shieldParent_L.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);



			// 2. LeftShoulder
			Transform leftShoulder = upperChest.GetChild(2);
			// LeftShoulder's position nearly matches Neck's, with X -0.1655487 and Z about 0.107,
			// while Y flips sign from -0.02998 to +0.02978.
			leftShoulder.localPosition = new Vector3(-0.1655487f, 0.02978026f, 0.1070657f);
			leftShoulder.localEulerAngles = new Vector3(334.2632f, 349.4266f, 288.8942f);

			// 0. LeftUpperArm
			Transform leftUpperArm = leftShoulder.GetChild(0);
			leftUpperArm.localPosition = new Vector3(-0.1750684f, -3.576279E-07f, -1.490116E-08f);
			// The 24.65324 on Y equals the Head's 24.65323 above, and the offset -0.1750684 is
			// close to the Head offset's length, so this chain reuses head-chain numbers.
			leftUpperArm.localEulerAngles = new Vector3(0.5102108f, 24.65324f, 298.8949f);

			// 0. LeftLowerArm
			Transform leftLowerArm = leftUpperArm.GetChild(0);
			leftLowerArm.localPosition = new Vector3(-0.1856897f, -0.04036146f, -0.02374403f);
			leftLowerArm.localEulerAngles = new Vector3(32.32269f, 7.054612f, 300.0829f);

			// 0. LeftHand
			Transform leftHand = leftLowerArm.GetChild(0);
			// LeftHand's offset -0.2662443 matches Hover_Helmet01_p01's -0.2662444, and its five
			// children mirror that bone's five branches.
			leftHand.localPosition = new Vector3(-0.2662443f, 0f, 1.043081E-07f);
			leftHand.localEulerAngles = new Vector3(1.588633f, 352.1895f, 10.23131f);

			// 0. LeftHand_p00
			Transform leftHand_p00 = leftHand.GetChild(0);
			leftHand_p00.localPosition = new Vector3(-0.08181551f, 0.01204133f, 0.02999806f);
			// Mirrored against Hover_Helmet01_p01_p01: the position keeps X and Z and negates Y
			// (0.01204133 against -0.01204133), Y angle 296.70 stays, and X and Z become 360 minus
			// themselves (79.75 = 360 - 280.25, 289.58 = 360 - 70.42).
			leftHand_p00.localEulerAngles = new Vector3(79.75455f, 296.7026f, 289.5796f);

			// 0. LeftHand_p00_p00
			Transform leftHand_p00_p00 = leftHand_p00.GetChild(0);
			leftHand_p00_p00.localPosition = new Vector3(-0.03698975f, 0f, 0f);
			leftHand_p00_p00.localEulerAngles = new Vector3(0.08550656f, 356.1723f, 0.767619f);

			// 1. LeftHand
			Transform leftHand_1 = leftHand.GetChild(1);
			leftHand_1.localPosition = new Vector3(-0.08242214f, 0.006685615f, 0.007147608f);
			// The same mirroring holds for index 1: 80.47531 = 360 - 279.5247 and 260.7976 = 360 -
			// 99.20235, and the Y offset 0.006685615 is negated.
			leftHand_1.localEulerAngles = new Vector3(80.47531f, 260.2328f, 260.7976f);

			// 0. LeftHand_p01_Out
			Transform leftHand_p01_Out = leftHand_1.GetChild(0);
			leftHand_p01_Out.localPosition = new Vector3(-0.04062346f, 5.587935E-09f, 0f);
			leftHand_p01_Out.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);

			// 2. LeftHand
			Transform leftHand_2 = leftHand.GetChild(2);
			leftHand_2.localPosition = new Vector3(-0.07006618f, 0.01011074f, -0.0359996f);
			leftHand_2.localEulerAngles = new Vector3(77.82103f, 249.4108f, 252.9854f);

			// 0. LeftHand_p02_Out
			Transform leftHand_p02_Out = leftHand_2.GetChild(0);
			leftHand_p02_Out.localPosition = new Vector3(-0.0354301f, 1.396984E-09f, 0f);
			leftHand_p02_Out.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);

			// 3. LeftHand
			Transform leftHand_3 = leftHand.GetChild(3);
			leftHand_3.localPosition = new Vector3(-0.07574543f, 0.007167697f, -0.01563078f);
			leftHand_3.localEulerAngles = new Vector3(81.76409f, 261.7672f, 261.8066f);

			// 0. LeftHand_p03_Out
			Transform leftHand_p03_Out = leftHand_3.GetChild(0);
			leftHand_p03_Out.localPosition = new Vector3(-0.04465714f, -5.587935E-09f, 0f);
			leftHand_p03_Out.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);

			// 4. LeftHand
			Transform leftHand_4 = leftHand.GetChild(4);
			leftHand_4.localPosition = new Vector3(-0.01540938f, 0.02341378f, 0.03159124f);
			// Index 4 mirrors Hover_Helmet01_p01 index 4 (60.91 = 360 - 299.09). Like that branch,
			// its chain is one level deeper than indices 0 to 3.
			leftHand_4.localEulerAngles = new Vector3(60.91215f, 356.7688f, 312.2485f);

			// 0. LeftHand_p04_Out
			Transform leftHand_p04_Out = leftHand_4.GetChild(0);
			leftHand_p04_Out.localPosition = new Vector3(-0.03487167f, 0f, 5.960464E-08f);
			leftHand_p04_Out.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);

			// 0. LeftHand_p05_Out
			Transform leftHand_p05_Out = leftHand_p04_Out.GetChild(0);
			leftHand_p05_Out.localPosition = new Vector3(-0.02966979f, 2.682209E-07f, 5.960464E-08f);
			// This is the last bone written for the "Male" table. Nothing after the if statement
			// runs for this branch.
			leftHand_p05_Out.localEulerAngles = new Vector3(8.224442f, 9.602464f, 8.915687f);











		} else {

			// 自分に
			HipsBone.localPosition = new Vector3(-0.01279424f, 0.562596f, -0.08808053f);
			// The second table covers every hips name that does not start with "Male". Compared
			// with the first table's (0, 0, 270), it adds mainly a half turn about Y (180.1445)
			// and a tilt of about -11 degrees about X (349.0188).
			HipsBone.localEulerAngles = new Vector3(349.0188f, 180.1445f, 269.8076f);

			// 0. RightUpperLeg
			Transform rightUpperLeg = HipsBone.GetChild(0);
			// The right leg here sits at Y +0.058 and the left leg at -0.058, so in this rig the
			// hips' local Y axis spans the hip width.
			rightUpperLeg.localPosition = new Vector3(-0.04617323f, 0.05801234f, 0.01610185f);
			rightUpperLeg.localEulerAngles = new Vector3(301.9973f, 285.9833f, 307.1838f);

			// 0. RightLowerLeg
			Transform rightLowerLeg = rightUpperLeg.GetChild(0);
			// The -0.3833 thigh length here, against -0.36 in the first table, is one reason each
			// branch carries full position data as well as angles.
			rightLowerLeg.localPosition = new Vector3(-0.3833147f, 9.654803E-06f, 4.191565E-06f);
			rightLowerLeg.localEulerAngles = new Vector3(5.806622E-05f, -2.04274E-05f, 283.8685f);

			// 0. RightFoot
			Transform rightFoot = rightLowerLeg.GetChild(0);
			rightFoot.localPosition = new Vector3(-0.356582f, -7.21958E-05f, 3.675442E-06f);
			// 18.20 on X and 83.71 on Z make the foot rotation differ from the first table's right
			// foot even though both tables pose a ride.
			rightFoot.localEulerAngles = new Vector3(18.20082f, 333.9818f, 83.70561f);

			// 0. RightToes
			Transform rightToes = rightFoot.GetChild(0);
			rightToes.localPosition = new Vector3(-0.156381f, 4.470348E-08f, -2.607703E-08f);
			rightToes.localEulerAngles = new Vector3(2.115696E-05f, 0.0001146657f, 35.01422f);



			// 1. LeftUpperLeg
			Transform leftUpperLeg = HipsBone.GetChild(1);
			leftUpperLeg.localPosition = new Vector3(-0.04579078f, -0.05798914f, 0.01588332f);
			// The left thigh's angles are not a simple negation of the right's (301.9973,
			// 285.9833, 307.1838), because the rig's left and right local axes differ.
			leftUpperLeg.localEulerAngles = new Vector3(63.96666f, 296.0435f, 58.94904f);

			// 0. LeftLowerLeg
			Transform leftLowerLeg = leftUpperLeg.GetChild(0);
			leftLowerLeg.localPosition = new Vector3(-0.3833091f, -4.586515E-06f, -4.991027E-07f);
			// The X and Y values are effectively zero, so the left knee bends 84.91 degrees about
			// Z, while the right knee's 283.8685 equals -76.13.
			leftLowerLeg.localEulerAngles = new Vector3(-3.900285E-05f, -1.612369E-05f, 84.90541f);

			// 0. LeftFoot
			Transform leftFoot = leftLowerLeg.GetChild(0);
			leftFoot.localPosition = new Vector3(-0.3565631f, 4.430424E-05f, -3.194954E-05f);
			// 270.5915 about Z equals -89.41, roughly cancelling the left knee bend in the same
			// way the right foot's 83.71 offsets its knee.
			leftFoot.localEulerAngles = new Vector3(349.9203f, 333.9436f, 270.5915f);

			// 0. LeftToes
			Transform leftToes = leftFoot.GetChild(0);
			leftToes.localPosition = new Vector3(-0.156381f, -2.235174E-08f, 0f);
			leftToes.localEulerAngles = new Vector3(-2.679951E-05f, 0.0001522083f, 324.9858f);




			// 2. Abdomen
			Transform abdomen = HipsBone.GetChild(2);
			// The abdomen offset lies mostly along X, with a Z part of 0.0419, which places the
			// torso base ahead of or behind the hips depending on the hips rotation.
			abdomen.localPosition = new Vector3(-0.1239191f, -8.058514E-07f, 0.04192312f);
			abdomen.localEulerAngles = new Vector3(0.01797956f, 343.4122f, 0.303342f);

			// 0. Chest
			Transform chest = abdomen.GetChild(0);
			chest.localPosition = new Vector3(-0.09622914f, -1.843846E-06f, 3.226166E-07f);
			chest.localEulerAngles = new Vector3(0.3367592f, 10.28738f, 0.01197525f);

			// 0. UpperChest
			Transform upperChest = chest.GetChild(0);
			upperChest.localPosition = new Vector3(-0.1364426f, 0.01916878f, -0.04889588f);
			// UpperChest gets a large combined turn, (343.82, 199.70, 237.25). Only child index 0,
			// Neck, is posed under it in this table.
			upperChest.localEulerAngles = new Vector3(343.8239f, 199.6957f, 237.2486f);


			// 0. Neck
			Transform neck = upperChest.GetChild(0);
			neck.localPosition = new Vector3(-0.1103888f, -2.946577E-08f, 8.616527E-08f);
			// Neck's offset -0.1103888 is also reused almost exactly by LeftUpperArm_L further
			// down, so the two chains share bone lengths.
			neck.localEulerAngles = new Vector3(355.4226f, 26.83088f, 74.61288f);

			// 0. Head
			Transform head = neck.GetChild(0);
			head.localPosition = new Vector3(-0.2226909f, 2.211052E-06f, 1.004315E-05f);
			head.localEulerAngles = new Vector3(1.528279f, 87.48322f, 357.3854f);

			// 0. Helmet
			Transform helmet = head.GetChild(0);
			// Head has a Helmet child at index 0, and Helmet must carry five children, indices 0
			// to 4, each the start of a chain.
			helmet.localPosition = new Vector3(-0.2211706f, 7.900179E-06f, -4.348735E-05f);
			helmet.localEulerAngles = new Vector3(354.3969f, 359.0786f, 27.16141f);

			// 0. Hover_Helmet01
			Transform hover_Helmet01 = helmet.GetChild(0);
			hover_Helmet01.localPosition = new Vector3(-0.06335597f, -0.01603116f, 0.0109741f);
			// Helmet branches 0 to 3 are each three bones deep, and branch 4 is four deep, ending
			// at Hover_Helmet01_p02_p03.
			hover_Helmet01.localEulerAngles = new Vector3(332.3966f, 254.3035f, 106.7666f);

			// 0. Hover_Helmet01_p01
			Transform hover_Helmet01_p01 = hover_Helmet01.GetChild(0);
			hover_Helmet01_p01.localPosition = new Vector3(-0.03373384f, 2.50241E-05f, 2.878605E-05f);
			hover_Helmet01_p01.localEulerAngles = new Vector3(336.1766f, 290.7734f, 32.72798f);

			// 0. Hover_Helmet01_p01_p01
			Transform hover_Helmet01_p01_p01 = hover_Helmet01_p01.GetChild(0);
			hover_Helmet01_p01_p01.localPosition = new Vector3(-0.03387171f, -4.097819E-08f, -1.788139E-07f);
			hover_Helmet01_p01_p01.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);

			// 1. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_1 = helmet.GetChild(1);
			// Here the indexed branches come from helmet.GetChild(1..4), not from
			// Hover_Helmet01_p01 as in the first table, even though the variable names match.
			hover_Helmet01_p01_1.localPosition = new Vector3(-0.06054587f, -0.01796064f, -0.004972328f);
			hover_Helmet01_p01_1.localEulerAngles = new Vector3(330.4195f, 253.8308f, 100.7311f);

			// 0. Hover_Helmet01_p01_p02
			Transform hover_Helmet01_p01_p02 = hover_Helmet01_p01_1.GetChild(0);
			hover_Helmet01_p01_p02.localPosition = new Vector3(-0.03577303f, -0.004151919f, -0.01450177f);
			hover_Helmet01_p01_p02.localEulerAngles = new Vector3(341.2624f, 287.4182f, 29.96514f);

			// 0. Hover_Helmet01_p02_p01
			Transform hover_Helmet01_p02_p01 = hover_Helmet01_p01_p02.GetChild(0);
			hover_Helmet01_p02_p01.localPosition = new Vector3(-0.03506222f, -2.980232E-08f, 0f);
			hover_Helmet01_p02_p01.localEulerAngles = new Vector3(0.357398f, 4.060235f, 358.8235f);

			// 2. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_2 = helmet.GetChild(2);
			hover_Helmet01_p01_2.localPosition = new Vector3(-0.04452094f, -0.01929399f, -0.03231739f);
			hover_Helmet01_p01_2.localEulerAngles = new Vector3(335.1195f, 254.3015f, 96.64867f);

			// 0. Hover_Helmet01_p01_p03
			Transform hover_Helmet01_p01_p03 = hover_Helmet01_p01_2.GetChild(0);
			hover_Helmet01_p01_p03.localPosition = new Vector3(-0.02672018f, -0.007059406f, -0.01696539f);
			hover_Helmet01_p01_p03.localEulerAngles = new Vector3(343.0487f, 292.8557f, 30.3299f);

			// 0. Hover_Helmet01_p02_p02
			Transform hover_Helmet01_p02_p02 = hover_Helmet01_p01_p03.GetChild(0);
			hover_Helmet01_p02_p02.localPosition = new Vector3(-0.02251947f, -1.490116E-08f, 1.192093E-07f);
			hover_Helmet01_p02_p02.localEulerAngles = new Vector3(0.9155124f, 346.9229f, 357.6108f);

			// 3. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_3 = helmet.GetChild(3);
			hover_Helmet01_p01_3.localPosition = new Vector3(-0.05556022f, -0.01905204f, -0.01950381f);
			hover_Helmet01_p01_3.localEulerAngles = new Vector3(337.256f, 241.6327f, 105.1439f);

			// 0. Hover_Helmet01_p01_p04
			Transform hover_Helmet01_p01_p04 = hover_Helmet01_p01_3.GetChild(0);
			hover_Helmet01_p01_p04.localPosition = new Vector3(-0.03362831f, -0.002929662f, -0.0204695f);
			hover_Helmet01_p01_p04.localEulerAngles = new Vector3(334.7312f, 292.3478f, 18.09241f);

			// 0. Hover_Helmet01_p01_p05
			Transform hover_Helmet01_p01_p05 = hover_Helmet01_p01_p04.GetChild(0);
			hover_Helmet01_p01_p05.localPosition = new Vector3(-0.03089359f, -3.72529E-08f, 0f);
			hover_Helmet01_p01_p05.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);

			// 4. Hover_Helmet01_p01
			Transform hover_Helmet01_p01_4 = helmet.GetChild(4);
			hover_Helmet01_p01_4.localPosition = new Vector3(-0.02750469f, 0.01947714f, 0.01528006f);
			// Branch 4 starts nearer the helmet origin and with positive Y (0.0195), while
			// branches 0 to 3 use negative Y, so it sits on the opposite side.
			hover_Helmet01_p01_4.localEulerAngles = new Vector3(312.9919f, 335.6962f, 84.36521f);

			// 0. Hover_Helmet01_p01_p01Q
			Transform hover_Helmet01_p01_p01Q = hover_Helmet01_p01_4.GetChild(0);
			hover_Helmet01_p01_p01Q.localPosition = new Vector3(-0.0164367f, 0.007336909f, -0.01982027f);
			hover_Helmet01_p01_p01Q.localEulerAngles = new Vector3(71.93608f, 71.61669f, 30.66126f);

			// 0. Hover_Helmet01_p01_p02E
			Transform hover_Helmet01_p01_p02E = hover_Helmet01_p01_p01Q.GetChild(0);
			hover_Helmet01_p01_p02E.localPosition = new Vector3(-0.02632692f, 0f, -1.937151E-07f);
			hover_Helmet01_p01_p02E.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);

			// 0. Hover_Helmet01_p02_p03
			Transform hover_Helmet01_p02_p03 = hover_Helmet01_p01_p02E.GetChild(0);
			hover_Helmet01_p02_p03.localPosition = new Vector3(-0.02559683f, -2.384186E-07f, -1.937151E-07f);
			// Rotations of 0.00016 and 0.0000905 are effectively zero, so this last bone only
			// turns 0.83 degrees about Y.
			hover_Helmet01_p02_p03.localEulerAngles = new Vector3(0.0001626235f, 0.8346766f, 9.049998E-05f);

			// 1. LeftShoulder_r
			Transform leftShoulder_r = chest.GetChild(1);
			// The shoulders in this table are Chest children 1 and 2. They follow Chest's rotation
			// and are unaffected by the large UpperChest turn set above.
			leftShoulder_r.localPosition = new Vector3(-0.2268099f, 0f, 0f);
			leftShoulder_r.localEulerAngles = new Vector3(359.8f, 347.7609f, 359.3335f);

			// 0. LeftUpperArm_r
			Transform leftUpperArm_r = leftShoulder_r.GetChild(0);
			leftUpperArm_r.localPosition = new Vector3(-0.06577611f, -9.313226E-10f, 0f);
			// leftUpperArm_r must hold eleven children, indices 0 to 10, which are posed below.
			// Its own rotation is only a few degrees on each axis.
			leftUpperArm_r.localEulerAngles = new Vector3(0.1665972f, 1.745714f, 0.579699f);

			// 0. Mod_Attach_Knife_r
			Transform mod_Attach_Knife_r = leftUpperArm_r.GetChild(0);
			mod_Attach_Knife_r.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			// Indices 0 and 9 share the rotation (270, 275.303, 0), and indices 1 and 10 share
			// (90, 275.303, 0). In each pair the positions differ mainly in the sign of Y.
			mod_Attach_Knife_r.localEulerAngles = new Vector3(270f, 275.303f, 0f);

			// 1. Mod_Attach_Knife_r
			Transform mod_Attach_Knife_r_1 = leftUpperArm_r.GetChild(1);
			mod_Attach_Knife_r_1.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			mod_Attach_Knife_r_1.localEulerAngles = new Vector3(90f, 275.303f, 0f);

			// 2. Mod_Attach_Knife_r
			Transform mod_Attach_Knife_r_2 = leftUpperArm_r.GetChild(2);
			mod_Attach_Knife_r_2.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			mod_Attach_Knife_r_2.localEulerAngles = new Vector3(289.8464f, 5.438485f, 269.8558f);

			// 3. Mod_Attach_Pistol_r
			Transform mod_Attach_Pistol_r = leftUpperArm_r.GetChild(3);
			mod_Attach_Pistol_r.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			// The Pistol angles mirror index 2's: 69.85 = 360 - 290.15, and Z is 89.86 against
			// 269.86.
			mod_Attach_Pistol_r.localEulerAngles = new Vector3(69.84629f, 5.169573f, 89.85798f);

			// 4. Mod_Attach_Shield_01
			Transform mod_Attach_Shield_01 = leftUpperArm_r.GetChild(4);
			mod_Attach_Shield_01.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			// Indices 4 and 7 use the identical rotation (90, 273.0414, 0), and their Y offsets
			// are +0.0563 and -0.0568.
			mod_Attach_Shield_01.localEulerAngles = new Vector3(90f, 273.0414f, 0f);

			// 5. Mod_Attach_Shield_Krov_Mash
			Transform mod_Attach_Shield_Krov_Mash = leftUpperArm_r.GetChild(5);
			mod_Attach_Shield_Krov_Mash.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			mod_Attach_Shield_Krov_Mash.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);

			// 6. Mod_Attach_Magazine_ParaBellum
			Transform mod_Attach_Magazine_ParaBellum = leftUpperArm_r.GetChild(6);
			mod_Attach_Magazine_ParaBellum.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			mod_Attach_Magazine_ParaBellum.localEulerAngles = new Vector3(82.52903f, 32.81569f, 89.10794f);

			// 7. Mod_Attach_Shield_01
			Transform mod_Attach_Shield_01_7 = leftUpperArm_r.GetChild(7);
			mod_Attach_Shield_01_7.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			mod_Attach_Shield_01_7.localEulerAngles = new Vector3(90f, 273.0414f, 0f);

			// 8. Weapon_l
			Transform weapon_l = leftUpperArm_r.GetChild(8);
			weapon_l.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			// Weapon_l sits close to the arm axis (Y -0.0004) with X of 90, unlike the first
			// table's Weapon_l, which uses 270.
			weapon_l.localEulerAngles = new Vector3(90f, 250.5502f, 0f);

			// 9. Mod_Attach_Knife_r
			Transform mod_Attach_Knife_r_9 = leftUpperArm_r.GetChild(9);
			mod_Attach_Knife_r_9.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			mod_Attach_Knife_r_9.localEulerAngles = new Vector3(270f, 275.303f, 0f);

			// 10. Mod_Attach_Knife_r
			Transform mod_Attach_Knife_r_10 = leftUpperArm_r.GetChild(10);
			mod_Attach_Knife_r_10.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			mod_Attach_Knife_r_10.localEulerAngles = new Vector3(90f, 275.303f, 0f);



			// 2. LeftShoulder_L
			Transform leftShoulder_L = chest.GetChild(2);
			leftShoulder_L.localPosition = new Vector3(-0.1365458f, -0.01876279f, -0.04879999f);
			// LeftShoulder_L's position nearly equals UpperChest's (-0.1364426, 0.01916878,
			// -0.04889588), with Y negated to -0.01876.
			leftShoulder_L.localEulerAngles = new Vector3(23.54105f, 187.117f, 118.8056f);

			// 0. LeftUpperArm_L
			Transform leftUpperArm_L = leftShoulder_L.GetChild(0);
			leftUpperArm_L.localPosition = new Vector3(-0.1103914f, 1.020203E-06f, 1.752289E-06f);
			leftUpperArm_L.localEulerAngles = new Vector3(9.499592f, 28.20317f, 285.5555f);

			// 0. LeftLowerArm_l
			Transform leftLowerArm_l = leftUpperArm_L.GetChild(0);
			// The offsets -0.2226838 and -0.2211477 match Head's -0.2226909 and Helmet's
			// -0.2211706, so this arm chain copies head-chain proportions.
			leftLowerArm_l.localPosition = new Vector3(-0.2226838f, -6.949498E-06f, 2.2937E-06f);
			leftLowerArm_l.localEulerAngles = new Vector3(359.7195f, 62.50489f, 3.015163f);

			// 0. LeftHandHold
			Transform leftHandHold = leftLowerArm_l.GetChild(0);
			leftHandHold.localPosition = new Vector3(-0.2211477f, -7.032605E-06f, -2.099606E-06f);
			// LeftHandHold must carry five children, indices 0 to 4, laid out like Helmet's five
			// branches.
			leftHandHold.localEulerAngles = new Vector3(5.603056f, 359.0786f, 46.65597f);

			// 0. LeftHand_L
			Transform leftHand_L = leftHandHold.GetChild(0);
			leftHand_L.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			leftHand_L.localEulerAngles = new Vector3(67.00132f, 314.1064f, 313.0126f);

			// 0. LeftHand_L_p00
			Transform leftHand_L_p00 = leftHand_L.GetChild(0);
			leftHand_L_p00.localPosition = new Vector3(-0.03372908f, 0f, 0f);
			// -0.03372908 and -0.03387165 match Hover_Helmet01_p01 (-0.03373384) and
			// Hover_Helmet01_p01_p01 (-0.03387171) in the helmet chain.
			leftHand_L_p00.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);

			// 0. LeftHand_L_p00_p00
			Transform leftHand_L_p00_p00 = leftHand_L_p00.GetChild(0);
			leftHand_L_p00_p00.localPosition = new Vector3(-0.03387165f, 2.235174E-08f, 0f);
			leftHand_L_p00_p00.localEulerAngles = new Vector3(-0.005098963f, 1.351401f, 0.04319891f);

			// 1. LeftHand_L
			Transform leftHand_L_1 = leftHandHold.GetChild(1);
			leftHand_L_1.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			leftHand_L_1.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);

			// 0. LeftHand_L_p01
			Transform leftHand_L_p01 = leftHand_L_1.GetChild(0);
			leftHand_L_p01.localPosition = new Vector3(-0.0377475f, 7.450581E-09f, 0f);
			leftHand_L_p01.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);

			// 0. LeftHand_L_p01_p00
			Transform leftHand_L_p01_p00 = leftHand_L_p01.GetChild(0);
			leftHand_L_p01_p00.localPosition = new Vector3(-0.03506213f, 2.235174E-08f, 0f);
			leftHand_L_p01_p00.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);

			// 2. LeftHand_L
			Transform leftHand_L_2 = leftHandHold.GetChild(2);
			leftHand_L_2.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			leftHand_L_2.localEulerAngles = new Vector3(65.52494f, 308.4178f, 317.9229f);

			// 0. LeftHand_L_p02
			Transform leftHand_L_p02 = leftHand_L_2.GetChild(0);
			leftHand_L_p02.localPosition = new Vector3(-0.03311786f, 1.490116E-08f, 0f);
			leftHand_L_p02.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);

			// 0. LeftHand_L_p02_p00
			Transform leftHand_L_p02_p00 = leftHand_L_p02.GetChild(0);
			leftHand_L_p02_p00.localPosition = new Vector3(-0.02251944f, 7.450581E-09f, 0f);
			leftHand_L_p02_p00.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);

			// 3. LeftHand_L
			Transform leftHand_L_3 = leftHandHold.GetChild(3);
			leftHand_L_3.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			leftHand_L_3.localEulerAngles = new Vector3(72.28222f, 281.0445f, 288.9167f);

			// 0. LeftHand_L_p03
			Transform leftHand_L_p03 = leftHand_L_3.GetChild(0);
			leftHand_L_p03.localPosition = new Vector3(-0.03794661f, 0f, 0f);
			leftHand_L_p03.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);

			// 0. LeftHand_L_p03_p00
			Transform leftHand_L_p03_p00 = leftHand_L_p03.GetChild(0);
			leftHand_L_p03_p00.localPosition = new Vector3(-0.03089374f, 1.490116E-08f, 0f);
			leftHand_L_p03_p00.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);

			// 4. LeftHand_L
			Transform leftHand_L_4 = leftHandHold.GetChild(4);
			leftHand_L_4.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			// Index 4 sits nearest the hand origin and turns only about 16 to 33 degrees on each
			// axis. Like helmet branch 4, its chain is four bones deep.
			leftHand_L_4.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);

			// 0. LeftHand_L_p04
			Transform leftHand_L_p04 = leftHand_L_4.GetChild(0);
			leftHand_L_p04.localPosition = new Vector3(-0.02578545f, 0f, -2.980232E-08f);
			leftHand_L_p04.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);

			// 0. LeftHand_L_P04_p00
			Transform leftHand_L_P04_p00 = leftHand_L_p04.GetChild(0);
			leftHand_L_P04_p00.localPosition = new Vector3(-0.02632698f, -1.192093E-07f, 1.490116E-08f);
			leftHand_L_P04_p00.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);

			// 0. LeftHand_L_P04_p00_p00
			Transform leftHand_L_P04_p00_p00 = leftHand_L_P04_p00.GetChild(0);
			leftHand_L_P04_p00_p00.localPosition = new Vector3(-0.02559677f, 2.384186E-07f, -3.129244E-07f);
			// This is the final write of the second table. Values such as -0.000165 and -0.0000495
			// are effectively zero, leaving a 0.83 degree turn about Y.
			leftHand_L_P04_p00_p00.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951889E-05f);
		}
	}
}

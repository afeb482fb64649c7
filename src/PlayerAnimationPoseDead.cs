/*
 * Forces a character skeleton into one fixed lying pose by writing hard-coded local positions and
 * Euler rotations onto its bones. Apply takes the hips transform and picks one of two preset
 * tables by whether the hips object's name begins with "Male". It then walks down the hierarchy by
 * child index and assigns each bone it reaches its values. Nothing is read back or computed: each
 * value is a literal in the parent's local space. So the result does not depend on the pose the
 * skeleton had before, and calling Apply twice gives the same pose as calling it once. The
 * hierarchy under the hips must have the child layout the chosen branch indexes, since each bone
 * is reached only by its position among its siblings.
 */
using UnityEngine;

/// <summary>
/// Declares no fields; all its data lives as literals inside Apply, so an instance carries nothing
/// between calls and one instance can pose any number of skeletons.
/// </summary>
public class PlayerAnimationPoseDead : PlayerAnimationPoseBase
{
	
	/// <summary>
	/// HipsBone must not be null, because its name is read first and null throws
	/// NullReferenceException. Bones are found only relative to it, so the caller passes the node
	/// whose children 0, 1 and 2 start the three branches posed below. If any GetChild index is
	/// past the end, Unity throws. Bones set before that point keep their new values and the rest
	/// stay as they were.
	/// </summary>
	public override void Apply(Transform HipsBone )
	{	
		// The test is a case-sensitive prefix match. "Male" or "Male_Hips" takes this branch.
		// "male_hips" and "Female_Hips" do not start with "Male", so they fall to the other table.
		// String.StartsWith with one string argument compares using the current culture.
		if( HipsBone.name.StartsWith("Male") )
		{
			// The hips position is local to the hips' parent, so it places the whole body relative
			// to whatever object holds the skeleton, and every bone below moves with it.
			HipsBone.localPosition = new Vector3(0.0001162062f, 0.6836777f, -0.06249071f);
			// Components with exponents like e-14 are effectively zero. Unity turns the three
			// angles into one rotation applied as Z, then X, then Y, so here only the 270-degree Z
			// turn matters for this bone and its subtree.
			HipsBone.localEulerAngles = new Vector3(1.623057e-14f, 3.508355e-15f, 270f);
			
			// Child 0 of the hips starts the first chain. Each following GetChild(0) steps one
			// bone deeper, four bones in all down this chain.
			Transform trsUpperRightLeg = HipsBone.GetChild(0);
			trsUpperRightLeg.localPosition = new Vector3(-0.03547805f, -0.08810116f, -0.007801112f);
			trsUpperRightLeg.localEulerAngles = new Vector3(78.32172f, 265.9876f, 89.99972f);
			
			
			// In this chain each position below the first is a single offset along local -X
			// (-0.3379409 here, -0.2806144 and -0.1731402 next), with the other two parts under
			// 2e-06. The bone lengths are set to these exact values while the rotations bend the
			// chain.
			Transform trsLowerRightLeg = trsUpperRightLeg.GetChild(0);
			trsLowerRightLeg.localPosition = new Vector3(-0.3379409f, 5.587935e-09f, -2.980232e-08f);
			trsLowerRightLeg.localEulerAngles = new Vector3(4.116057e-05f, -9.42406e-06f, 347.1039f);
			
			
			Transform trsRightFoot = trsLowerRightLeg.GetChild(0);
			trsRightFoot.localPosition = new Vector3(-0.2806144f, 1.788139e-07f, 1.490116e-08f);
			trsRightFoot.localEulerAngles = new Vector3(6.475253e-06f, -1.913401e-06f, 73.53788f);
			
			Transform trsRightToeBase = trsRightFoot.GetChild(0);
			trsRightToeBase.localPosition = new Vector3(-0.1731402f, -1.374632e-06f, 4.470348e-08f);
			trsRightToeBase.localEulerAngles = new Vector3(5.926315e-05f, 1.592722e-06f, 24.36621f);
			
			
			
			// Child 1 of the hips begins the second chain, walked the same way. Its first position
			// matches child 0's apart from the sign of Y: 0.08789939 against -0.08810116.
			Transform trsUpperLeftLeg = HipsBone.GetChild(1);
			trsUpperLeftLeg.localPosition = new Vector3(-0.03547795f, 0.08789939f, -0.007801119f);
			trsUpperLeftLeg.localEulerAngles = new Vector3(283.2799f, 265.9878f, 270.0001f);
			
			
			Transform trsLowerLeftLeg = trsUpperLeftLeg.GetChild(0);
			trsLowerLeftLeg.localPosition = new Vector3(-0.3379409f, -1.862645e-08f, 0f);
			// Angles are not normalized. -6.286638e-13 and 12.89607 are taken as given, and
			// because Unity stores the rotation as a quaternion, a negative angle gives the same
			// result as that angle plus 360.
			trsLowerLeftLeg.localEulerAngles = new Vector3(-6.286638e-13f, -1.81452e-12f, 12.89607f);
			
			Transform trsLeftFoot = trsLowerLeftLeg.GetChild(0);
			trsLeftFoot.localPosition = new Vector3(-0.2806143f, -1.639128e-07f, 0f);
			trsLeftFoot.localEulerAngles = new Vector3(-2.100059e-06f, -6.205555e-07f, 286.4621f);
			
			
			Transform trsLeftToeBase = trsLeftFoot.GetChild(0);
			trsLeftToeBase.localPosition = new Vector3(-0.1731401f, 1.363456e-06f, -7.450581e-09f);
			trsLeftToeBase.localEulerAngles = new Vector3(-5.998589e-05f, -3.085087e-09f, 335.6338f);
			
			
			
			// Child 2 of the hips starts the third chain, three bones deep through GetChild(0).
			// Its last bone, trsSpine3, then branches into three sub-chains at its indices 0, 1
			// and 2.
			Transform trsSpine1 = HipsBone.GetChild(2);
			trsSpine1.localPosition = new Vector3(-0.08446181f, -7.457857e-09f, -0.05061501f);
			trsSpine1.localEulerAngles = new Vector3(-2.732076e-05f, 3.888481f, 0f);
			
			
			Transform trsSpine2 = trsSpine1.GetChild(0);
			trsSpine2.localPosition = new Vector3(-0.1276673f, 3.637979e-11f, -1.490116e-08f);
			trsSpine2.localEulerAngles = new Vector3(-1.515341e-12f, 359.1924f, 8.14222e-13f);
			
			
			Transform trsSpine3 = trsSpine2.GetChild(0);
			trsSpine3.localPosition = new Vector3(-0.1149184f, 2.910383e-11f, 0f);
			trsSpine3.localEulerAngles = new Vector3(-3.002322e-08f, 358.778f, -1.407377e-06f);
			
			
			// First sub-chain of trsSpine3: four bones in a line via GetChild(0) down to
			// trsLeftHand, which then fans out into five children.
			Transform trsClavicle = trsSpine3.GetChild(0);
			trsClavicle.localPosition = new Vector3(-0.1655608f, -0.02998394f, 0.1070687f);
			trsClavicle.localEulerAngles = new Vector3(25.73687f, 349.4267f, 61.30837f);
			
			
			Transform trsUpperLeftArm = trsClavicle.GetChild(0);
			trsUpperLeftArm.localPosition = new Vector3(-0.1750722f, 2.431831e-06f, 7.836881e-07f);
			trsUpperLeftArm.localEulerAngles = new Vector3(359.4897f, 24.65323f, 40.57496f);
			
			
			Transform trsLowerLeftArm = trsUpperLeftArm.GetChild(0);
			trsLowerLeftArm.localPosition = new Vector3(-0.232648f, 1.192093e-07f, 3.594905e-07f);
			trsLowerLeftArm.localEulerAngles = new Vector3(2.540986f, 5.097327f, 358.3391f);
			
			
			Transform trsLeftHand = trsLowerLeftArm.GetChild(0);
			trsLeftHand.localPosition = new Vector3(-0.2662444f, 0f, -1.192093e-07f);
			trsLeftHand.localEulerAngles = new Vector3(358.4114f, 352.1895f, 349.7687f);
			
			
			// Each of trsLeftHand's children at indices 0 to 3 gets its own values plus those of
			// its child 0, so two bones per branch. Index 4 is walked three deep.
			Transform trsLeftHandMiddle1 = trsLeftHand.GetChild(0);
			trsLeftHandMiddle1.localPosition = new Vector3(-0.08181554f, -0.01204133f, 0.02999806f);
			trsLeftHandMiddle1.localEulerAngles = new Vector3(280.2454f, 296.7028f, 70.42023f);
			
			Transform trsLeftHandMiddle2 = trsLeftHandMiddle1.GetChild(0);
			trsLeftHandMiddle2.localPosition = new Vector3(-0.03698981f, -1.490116e-08f, 0f);
			trsLeftHandMiddle2.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);
			
			
			Transform trsLeftHandIndex1 = trsLeftHand.GetChild(1);
			trsLeftHandIndex1.localPosition = new Vector3(-0.08242205f, -0.006685495f, 0.00714761f);
			trsLeftHandIndex1.localEulerAngles = new Vector3(279.5247f, 260.2328f, 99.20233f);
			
			Transform trsLeftHandIndex2 = trsLeftHandIndex1.GetChild(0);
			trsLeftHandIndex2.localPosition = new Vector3(-0.04062366f, -1.396984e-08f, 2.384186e-07f);
			trsLeftHandIndex2.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);
			
			
			Transform trsLeftHandRing1 = trsLeftHand.GetChild(2);
			trsLeftHandRing1.localPosition = new Vector3(-0.07006621f, -0.01011074f, -0.03599965f);
			trsLeftHandRing1.localEulerAngles = new Vector3(282.179f, 249.4109f, 107.0145f);
			
			Transform trsLeftHandRing2 = trsLeftHandRing1.GetChild(0);
			trsLeftHandRing2.localPosition = new Vector3(-0.03542989f, -9.26666e-08f, 0f);
			trsLeftHandRing2.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);
			
			
			Transform trsLeftHandPinky1 = trsLeftHand.GetChild(3);
			trsLeftHandPinky1.localPosition = new Vector3(-0.07574546f, -0.007167697f, -0.01563078f);
			trsLeftHandPinky1.localEulerAngles = new Vector3(278.2359f, 261.7669f, 98.19352f);
			
			Transform trsLeftHandPinky2 = trsLeftHandPinky1.GetChild(0);
			trsLeftHandPinky2.localPosition = new Vector3(-0.04465726f, -4.470348e-08f, 0f);
			trsLeftHandPinky2.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);
			
			
			// Index 4 is the only branch under trsLeftHand posed three levels down. Bones below
			// the levels walked here are never written, so they keep their current local values
			// and move with their posed parents.
			Transform trsLeftHandThumb1 = trsLeftHand.GetChild(4);
			trsLeftHandThumb1.localPosition = new Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
			trsLeftHandThumb1.localEulerAngles = new Vector3(299.0878f, 356.7689f, 47.75141f);
			
			Transform trsLeftHandThumb2 = trsLeftHandThumb1.GetChild(0);
			trsLeftHandThumb2.localPosition = new Vector3(-0.03487182f, 1.490116e-07f, 0f);
			trsLeftHandThumb2.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
			
			Transform trsLeftHandThumb3 = trsLeftHandThumb2.GetChild(0);
			trsLeftHandThumb3.localPosition = new Vector3(-0.02966973f, -3.278255e-07f, 1.788139e-07f);
			trsLeftHandThumb3.localEulerAngles = new Vector3(351.7755f, 9.602502f, 351.0843f);
			
			
			
			// The second sub-chain of trsSpine3 is walked only two bones deep, to trsRightArm and
			// trsRightForeArm. Every other bone in this block is a direct child of
			// trsRightForeArm, reached by indices 0 through 10 rather than as a chain.
			Transform trsRightArm = trsSpine3.GetChild(1);
			trsRightArm.localPosition = new Vector3(-0.3021085f, 5.09317e-11f, 0f);
			trsRightArm.localEulerAngles = new Vector3(-8.075852e-05f, 8.137841f, -8.418196e-06f);
			
			
			Transform trsRightForeArm = trsRightArm.GetChild(0);
			trsRightForeArm.localPosition = new Vector3(-0.105352f, 1.455192e-11f, 0f);
			trsRightForeArm.localEulerAngles = new Vector3(-8.206208e-05f, 356.7297f, -1.746047e-06f);
			
			
			// The variable names in this method serve only as labels; what gets posed is decided
			// purely by the index path. If siblings are reordered in the hierarchy, the same
			// values land on different bones and no error is raised.
			Transform trsRightHand = trsRightForeArm.GetChild(0);
			trsRightHand.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			trsRightHand.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
			
			
			// The siblings here come in pairs whose positions differ mainly in the sign of Y
			// (-0.06288889 at index 0, 0.06311112 at index 1). Their rotations turn X 75 into 285,
			// which is 360 minus 75, and Z 90 into 270. Indices 2 and 3 form the next such pair.
			Transform trsRightHandMiddle1 = trsRightForeArm.GetChild(1);
			trsRightHandMiddle1.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			trsRightHandMiddle1.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			Transform trsRightHandMiddle2 = trsRightForeArm.GetChild(2);
			trsRightHandMiddle2.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			trsRightHandMiddle2.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
			
			Transform trsRightHandMiddle3 = trsRightForeArm.GetChild(3);
			trsRightHandMiddle3.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			trsRightHandMiddle3.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			
			// Indices 4 to 7 share X 270 and Z 0 and differ only in the Y angle (85.20929,
			// 64.9615, 64.9615, 85.20929). Indices 4 and 5 share one position, and 6 and 7 share
			// another.
			Transform trsRightHandPinky1 = trsRightForeArm.GetChild(4);
			trsRightHandPinky1.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			trsRightHandPinky1.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			
			Transform trsRightHandPinky2 = trsRightForeArm.GetChild(5);
			trsRightHandPinky2.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			trsRightHandPinky2.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			
			Transform trsRightHandPinky3 = trsRightForeArm.GetChild(6);
			trsRightHandPinky3.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			trsRightHandPinky3.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
			
			Transform trsRightHandPinky4 = trsRightForeArm.GetChild(7);
			trsRightHandPinky4.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			trsRightHandPinky4.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
			
			
			Transform trsRightHandPinky5 = trsRightForeArm.GetChild(8);
			trsRightHandPinky5.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			trsRightHandPinky5.localEulerAngles = new Vector3(270f, 110.0304f, 0f);
			
			
			// Indices 9 and 10 again pair by the sign of Y, with X angles of 79.99979 and 279.9998
			// that sum to about 360.
			Transform trsRightHandIndex1 = trsRightForeArm.GetChild(9);
			trsRightHandIndex1.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			trsRightHandIndex1.localEulerAngles = new Vector3(79.99979f, 173.2735f, 90.00011f);
			
			Transform trsRightHandIndex2 = trsRightForeArm.GetChild(10);
			trsRightHandIndex2.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			trsRightHandIndex2.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
			
			
			// Third sub-chain of trsSpine3: four bones via GetChild(0) to trsRightHand2. That bone
			// fans into five children with the same layout as trsLeftHand's: index 4 three deep,
			// the rest two.
			Transform trsRightShoulder = trsSpine3.GetChild(2);
			// This position matches trsClavicle's apart from the sign of Y (0.02977981 against
			// -0.02998394). The bones below echo the first sub-chain in the same way.
			trsRightShoulder.localPosition = new Vector3(-0.1655548f, 0.02977981f, 0.1070681f);
			trsRightShoulder.localEulerAngles = new Vector3(349.3742f, 354.6004f, 295.1687f);
			
			
			Transform trsRightArm2 = trsRightShoulder.GetChild(0);
			trsRightArm2.localPosition = new Vector3(-0.1750716f, -1.686956e-06f, 7.694799e-07f);
			trsRightArm2.localEulerAngles = new Vector3(0.5102116f, 24.65323f, 316.3445f);
			
			
			Transform trsRightForeArm2 = trsRightArm2.GetChild(0);
			trsRightForeArm2.localPosition = new Vector3(-0.2326479f, 0f, 1.210719e-07f);
			trsRightForeArm2.localEulerAngles = new Vector3(357.459f, 5.097324f, 1.66091f);
			
			
			Transform trsRightHand2 = trsRightForeArm2.GetChild(0);
			trsRightHand2.localPosition = new Vector3(-0.2662443f, 0f, 1.043081e-07f);
			trsRightHand2.localEulerAngles = new Vector3(1.588633f, 352.1895f, 10.23131f);
			
			
			// This matches trsLeftHandMiddle1 with X and Z swapped for 360 minus themselves:
			// 79.75455 = 360 − 280.2454 and 289.5796 = 360 − 70.42023, while Y stays at about
			// 296.70. The same relation holds, to within rounding, for each finger bone under
			// trsRightHand2 against its counterpart under trsLeftHand. Editing one side therefore
			// needs the matching edit on the other to keep the two hands alike.
			Transform trsRightHandMiddle4 = trsRightHand2.GetChild(0);
			trsRightHandMiddle4.localPosition = new Vector3(-0.08181551f, 0.01204133f, 0.02999806f);
			trsRightHandMiddle4.localEulerAngles = new Vector3(79.75455f, 296.7026f, 289.5796f);
			
			Transform trsRightHandMiddle5 = trsRightHandMiddle4.GetChild(0);
			trsRightHandMiddle5.localPosition = new Vector3(-0.03698975f, 0f, 0f);
			trsRightHandMiddle5.localEulerAngles = new Vector3(0.08550654f, 356.1723f, 0.767619f);
			
			
			Transform trsRightHandIndex3 = trsRightHand2.GetChild(1);
			trsRightHandIndex3.localPosition = new Vector3(-0.08242214f, 0.006685615f, 0.007147608f);
			trsRightHandIndex3.localEulerAngles = new Vector3(80.47527f, 260.2328f, 260.7976f);
			
			Transform trsRightHandindex4 = trsRightHandIndex3.GetChild(0);
			trsRightHandindex4.localPosition = new Vector3(-0.04062346f, 5.587935e-09f, 0f);
			trsRightHandindex4.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);
			
			
			Transform trsRightHandRing3 = trsRightHand2.GetChild(2);
			trsRightHandRing3.localPosition = new Vector3(-0.07006618f, 0.01011074f, -0.0359996f);
			trsRightHandRing3.localEulerAngles = new Vector3(77.82101f, 249.4108f, 252.9854f);
			
			Transform trsRightHandRing4 = trsRightHandRing3.GetChild(0);
			trsRightHandRing4.localPosition = new Vector3(-0.0354301f, 1.396984e-09f, 0f);
			trsRightHandRing4.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);
			
			
			Transform trsRightHandPinky7 = trsRightHand2.GetChild(3);
			trsRightHandPinky7.localPosition = new Vector3(-0.07574543f, 0.007167697f, -0.01563078f);
			trsRightHandPinky7.localEulerAngles = new Vector3(81.76409f, 261.7672f, 261.8066f);
			
			Transform trsRightHandPinky6 = trsRightHandPinky7.GetChild(0);
			trsRightHandPinky6.localPosition = new Vector3(-0.04465714f, -5.587935e-09f, 0f);
			trsRightHandPinky6.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);
			
			
			Transform trsRightHandThumb4 = trsRightHand2.GetChild(4);
			trsRightHandThumb4.localPosition = new Vector3(-0.01540938f, 0.02341378f, 0.03159124f);
			trsRightHandThumb4.localEulerAngles = new Vector3(60.91214f, 356.7688f, 312.2485f);
			
			Transform trsRightHandThumb5 = trsRightHandThumb4.GetChild(0);
			trsRightHandThumb5.localPosition = new Vector3(-0.03487167f, 0f, 5.960464e-08f);
			trsRightHandThumb5.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
			
			Transform trsRightHandThumb6 = trsRightHandThumb5.GetChild(0);
			trsRightHandThumb6.localPosition = new Vector3(-0.02966979f, 2.682209e-07f, 5.960464e-08f);
			// This is the last write of the first table. Apply returns nothing and signals nothing
			// on success; the new pose shows only in the transforms themselves.
			trsRightHandThumb6.localEulerAngles = new Vector3(8.224443f, 9.602464f, 8.915687f);
			}	
		else
		{
			// Any name that fails the prefix test lands here, with a different table and a
			// different child layout. If the hierarchy has too few children at some level,
			// GetChild throws partway through.
			HipsBone.localPosition = new Vector3(0.0002195719f, 0.8068367f, 0.009219935f);
			HipsBone.localEulerAngles = new Vector3(0.02132218f, 180.1078f, 269.8111f);
			
			// Hips children 0 and 1 are each walked four bones deep via GetChild(0), the same
			// shape as the first table's first two chains. The offsets are longer: -0.383294 and
			// -0.3565308 here against -0.3379409 and -0.2806144 there.
			Transform Bip001_L_Thigh = HipsBone.GetChild(0);
			Bip001_L_Thigh.localPosition = new Vector3(-0.04617324f, 0.05801317f, 0.01610063f);
			Bip001_L_Thigh.localEulerAngles = new Vector3(280.8127f, 275.8049f, 269.5212f);
			
			Transform Bip001_L_Calf = Bip001_L_Thigh.GetChild(0);
			Bip001_L_Calf.localPosition = new Vector3(-0.383294f, 7.450581e-09f, 0f);
			Bip001_L_Calf.localEulerAngles = new Vector3(5.806626e-05f, -2.042744e-05f, 349.6707f);
			
			Transform Bip001_L_Foot = Bip001_L_Calf.GetChild(0);
			Bip001_L_Foot.localPosition = new Vector3(-0.3565308f, 3.539026e-08f, 2.980232e-08f);
			Bip001_L_Foot.localEulerAngles = new Vector3(3.908585e-05f, 8.049882e-06f, 58.24966f);
			
			Transform Bip001_L_Toe0 = Bip001_L_Foot.GetChild(0);
			Bip001_L_Toe0.localPosition = new Vector3(-0.156381f, 4.470348e-08f, -2.607703e-08f);
			Bip001_L_Toe0.localEulerAngles = new Vector3(2.115698e-05f, 0.0001146657f, 35.01422f);
			
			Transform Bip001_R_Thigh = HipsBone.GetChild(1);
			// This mirrors child 0's first position across Y: -0.05798618 here against 0.05801317
			// there.
			Bip001_R_Thigh.localPosition = new Vector3(-0.04579081f, -0.05798618f, 0.01588237f);
			Bip001_R_Thigh.localEulerAngles = new Vector3(74.60433f, 275.0089f, 89.66213f);
			
			Transform Bip001_R_Calf = Bip001_R_Thigh.GetChild(0);
			Bip001_R_Calf.localPosition = new Vector3(-0.383294f, -1.490116e-08f, -1.117587e-08f);
			Bip001_R_Calf.localEulerAngles = new Vector3(-5.375596e-05f, -9.797561e-06f, 10.32935f);
			
			Transform Bip001_R_Foot = Bip001_R_Calf.GetChild(0);
			Bip001_R_Foot.localPosition = new Vector3(-0.3565309f, -2.8871e-08f, 7.450581e-09f);
			Bip001_R_Foot.localEulerAngles = new Vector3(-4.664854e-05f, 3.261496e-06f, 301.7503f);
			
			Transform Bip001_R_Toe0 = Bip001_R_Foot.GetChild(0);
			Bip001_R_Toe0.localPosition = new Vector3(-0.156381f, -2.235174e-08f, 0f);
			Bip001_R_Toe0.localEulerAngles = new Vector3(-2.679947e-05f, 0.0001522082f, 324.9858f);
			
			// Child 2 goes two bones deep, to Bip001_Spine and Bip001_Spine1, and then splits at
			// Spine1's indices 0, 1 and 2. In the first table the split comes three bones down.
			Transform Bip001_Spine = HipsBone.GetChild(2);
			Bip001_Spine.localPosition = new Vector3(-0.1239191f, 1.084991e-07f, 0.04192252f);
			Bip001_Spine.localEulerAngles = new Vector3(0.005755108f, 345.7189f, 0.3038177f);
			
			Transform Bip001_Spine1 = Bip001_Spine.GetChild(0);
			Bip001_Spine1.localPosition = new Vector3(-0.0962292f, 0f, 2.980232e-08f);
			Bip001_Spine1.localEulerAngles = new Vector3(0.3305412f, 19.45184f, 0.06548656f);
			
			// Spine1's child 0 is walked as a chain of four bones via GetChild(0), down to the
			// node labeled Bip001_R_Hand, which then fans into five children.
			Transform Bip001_Neck = Bip001_Spine1.GetChild(0);
			Bip001_Neck.localPosition = new Vector3(-0.1364426f, 0.01916744f, -0.04889553f);
			Bip001_Neck.localEulerAngles = new Vector3(339.6949f, 191.7648f, 231.8376f);
			
			Transform Bip001_Head = Bip001_Neck.GetChild(0);
			Bip001_Head.localPosition = new Vector3(-0.1103885f, 1.534499e-07f, -6.334973e-07f);
			Bip001_Head.localEulerAngles = new Vector3(359.824f, 25.621f, 57.58146f);
			
			Transform Bip001_R_Forearm = Bip001_Head.GetChild(0);
			Bip001_R_Forearm.localPosition = new Vector3(-0.2226784f, 5.960464e-08f, -9.313226e-10f);
			Bip001_R_Forearm.localEulerAngles = new Vector3(357.6626f, 6.699215f, 358.0742f);
			
			Transform Bip001_R_Hand = Bip001_R_Forearm.GetChild(0);
			Bip001_R_Hand.localPosition = new Vector3(-0.2211413f, 5.960464e-08f, 5.960464e-08f);
			Bip001_R_Hand.localEulerAngles = new Vector3(354.3969f, 359.0786f, 334.549f);
			
			// Under that hand, indices 0 to 3 are posed three deep, and index 4 four deep, ending
			// at a node labeled as a nub.
			Transform R_Finger00 = Bip001_R_Hand.GetChild(0);
			R_Finger00.localPosition = new Vector3(-0.06334043f, -0.01603705f, 0.01099667f);
			R_Finger00.localEulerAngles = new Vector3(292.9987f, 314.1065f, 46.98738f);
			
			Transform R_Finger01 = R_Finger00.GetChild(0);
			R_Finger01.localPosition = new Vector3(-0.03372908f, 0f, 1.788139e-07f);
			R_Finger01.localEulerAngles = new Vector3(358.0755f, 353.1005f, 359.59f);
			
			Transform R_Finger02 = R_Finger01.GetChild(0);
			R_Finger02.localPosition = new Vector3(-0.03387171f, -4.097819e-08f, -1.788139e-07f);
			R_Finger02.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
			
			Transform R_Finger10 = Bip001_R_Hand.GetChild(1);
			R_Finger10.localPosition = new Vector3(-0.06222486f, -0.01059163f, -0.004331768f);
			R_Finger10.localEulerAngles = new Vector3(291.6972f, 318.1721f, 36.9649f);
			
			Transform R_Finger11 = R_Finger10.GetChild(0);
			R_Finger11.localPosition = new Vector3(-0.03774747f, -7.450581e-09f, 5.960464e-08f);
			R_Finger11.localEulerAngles = new Vector3(357.9431f, 350.8768f, 0.5898216f);
			
			Transform R_Finger12 = R_Finger11.GetChild(0);
			R_Finger12.localPosition = new Vector3(-0.03506222f, -2.980232e-08f, 0f);
			R_Finger12.localEulerAngles = new Vector3(0.357398f, 4.060233f, 358.8235f);
			
			Transform R_Finger20 = Bip001_R_Hand.GetChild(2);
			R_Finger20.localPosition = new Vector3(-0.05091316f, -0.006859481f, -0.03372912f);
			R_Finger20.localEulerAngles = new Vector3(294.4751f, 308.4179f, 42.07704f);
			
			Transform R_Finger21 = R_Finger20.GetChild(0);
			R_Finger21.localPosition = new Vector3(-0.03311792f, -1.490116e-08f, -5.960464e-08f);
			R_Finger21.localEulerAngles = new Vector3(357.3935f, 357.2401f, 3.91792f);
			
			Transform R_Finger22 = R_Finger21.GetChild(0);
			R_Finger22.localPosition = new Vector3(-0.02251947f, -1.490116e-08f, 1.192093e-07f);
			R_Finger22.localEulerAngles = new Vector3(0.9155126f, 346.9229f, 357.6108f);
			
			Transform R_Finger30 = Bip001_R_Hand.GetChild(3);
			R_Finger30.localPosition = new Vector3(-0.05900744f, -0.006697536f, -0.01887964f);
			R_Finger30.localEulerAngles = new Vector3(287.7178f, 281.0445f, 71.08328f);
			
			Transform R_Finger31 = R_Finger30.GetChild(0);
			R_Finger31.localPosition = new Vector3(-0.03794667f, 7.450581e-09f, 0f);
			R_Finger31.localEulerAngles = new Vector3(358.1884f, 356.6592f, 358.9679f);
			
			Transform R_Finger32 = R_Finger31.GetChild(0);
			R_Finger32.localPosition = new Vector3(-0.03089359f, -3.72529e-08f, 0f);
			R_Finger32.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
			
			Transform R_Finger40 = Bip001_R_Hand.GetChild(4);
			R_Finger40.localPosition = new Vector3(-0.01302442f, -0.01868105f, 0.01609422f);
			R_Finger40.localEulerAngles = new Vector3(343.3947f, 17.73842f, 31.20072f);
			
			Transform R_Finger41 = R_Finger40.GetChild(0);
			R_Finger41.localPosition = new Vector3(-0.02578554f, 0f, 1.192093e-07f);
			R_Finger41.localEulerAngles = new Vector3(6.467418f, 346.0081f, 352.3538f);
			
			Transform R_Finger42 = R_Finger41.GetChild(0);
			R_Finger42.localPosition = new Vector3(-0.02632692f, 0f, -1.937151e-07f);
			R_Finger42.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
			
			// This is the deepest bone this table writes, ten GetChild steps below HipsBone (2, 0,
			// 0, 0, 0, 0, 4, 0, 0, 0). Its rotation is near zero apart from a Y of about 0.83
			// degrees.
			Transform R_Finger41_R_Finger42_nub = R_Finger42.GetChild(0);
			R_Finger41_R_Finger42_nub.localPosition = new Vector3(-0.02559683f, -2.384186e-07f, -1.937151e-07f);
			R_Finger41_R_Finger42_nub.localEulerAngles = new Vector3(0.0001626234f, 0.8346767f, 9.049999e-05f);
			
			// Spine1's child 1 is walked two bones deep, to Bip001_R_Clavicle and
			// Bip001_R_UpperArm. The latter's eleven direct children at indices 0 to 10 are then
			// set one by one, not as a chain.
			Transform Bip001_R_Clavicle = Bip001_Spine1.GetChild(1);
			Bip001_R_Clavicle.localPosition = new Vector3(-0.2268099f, 0f, 0f);
			Bip001_R_Clavicle.localEulerAngles = new Vector3(359.8f, 347.7609f, 359.3335f);
			
			Transform Bip001_R_UpperArm = Bip001_R_Clavicle.GetChild(0);
			Bip001_R_UpperArm.localPosition = new Vector3(-0.06577611f, -9.313226e-10f, 0f);
			Bip001_R_UpperArm.localEulerAngles = new Vector3(0.1665972f, 1.745714f, 0.5796989f);
			
			// As in the first table's flat block, the siblings pair up by the sign of Y. Index 0
			// sits at Y 0.07835484 with X 270, and index 1 at Y -0.07901977 with X 90.
			Transform L_MF12 = Bip001_R_UpperArm.GetChild(0);
			L_MF12.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			L_MF12.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			
			Transform L_MF11 = Bip001_R_UpperArm.GetChild(1);
			L_MF11.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			L_MF11.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			
			Transform L_MF13 = Bip001_R_UpperArm.GetChild(2);
			L_MF13.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			L_MF13.localEulerAngles = new Vector3(289.8464f, 5.438497f, 269.8558f);
			
			Transform L_MF14 = Bip001_R_UpperArm.GetChild(3);
			L_MF14.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			L_MF14.localEulerAngles = new Vector3(69.84628f, 5.16957f, 89.85797f);
			
			Transform L_MF21 = Bip001_R_UpperArm.GetChild(4);
			L_MF21.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			L_MF21.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			
			Transform L_MF23 = Bip001_R_UpperArm.GetChild(5);
			L_MF23.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			L_MF23.localEulerAngles = new Vector3(82.82389f, 214.6237f, 270.9308f);
			
			Transform L_MF24 = Bip001_R_UpperArm.GetChild(6);
			L_MF24.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			L_MF24.localEulerAngles = new Vector3(82.52898f, 32.81564f, 89.10786f);
			
			Transform L_MF22 = Bip001_R_UpperArm.GetChild(7);
			L_MF22.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			L_MF22.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			
			Transform L_MF15 = Bip001_R_UpperArm.GetChild(8);
			L_MF15.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			L_MF15.localEulerAngles = new Vector3(90f, 250.5502f, 0f);
			
			Transform L_MF31 = Bip001_R_UpperArm.GetChild(9);
			L_MF31.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			L_MF31.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			
			Transform L_MF32 = Bip001_R_UpperArm.GetChild(10);
			L_MF32.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			L_MF32.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			
			
			// Spine1's child 2 runs four bones deep to Bip001_L_Hand, which has the same finger
			// layout as the hand under child 0.
			Transform Bip001_L_Clavicle = Bip001_Spine1.GetChild(2);
			// This position matches Bip001_Neck's apart from the sign of Y: -0.0187659 against
			// 0.01916744.
			Bip001_L_Clavicle.localPosition = new Vector3(-0.1365458f, -0.0187659f, -0.04879996f);
			Bip001_L_Clavicle.localEulerAngles = new Vector3(18.29609f, 196.6214f, 127.683f);
			
			Transform Bip001_L_UpperArm = Bip001_L_Clavicle.GetChild(0);
			Bip001_L_UpperArm.localPosition = new Vector3(-0.1103912f, 1.265789e-06f, 5.207619e-07f);
			Bip001_L_UpperArm.localEulerAngles = new Vector3(0.1759852f, 25.62101f, 298.5651f);
			
			Transform Bip001_L_Forearm = Bip001_L_UpperArm.GetChild(0);
			Bip001_L_Forearm.localPosition = new Vector3(-0.2226787f, -5.960464e-08f, 1.173466e-07f);
			Bip001_L_Forearm.localEulerAngles = new Vector3(2.337371f, 6.699217f, 1.925793f);
			
			Transform Bip001_L_Hand = Bip001_L_Forearm.GetChild(0);
			Bip001_L_Hand.localPosition = new Vector3(-0.2211413f, 0f, 9.685755e-08f);
			Bip001_L_Hand.localEulerAngles = new Vector3(5.603058f, 359.0786f, 25.45103f);
			
			// Each finger bone here is its counterpart under the other hand with X and Z turned
			// into 360 minus themselves. For example, 67.00131 + 292.9987 and 313.0126 + 46.98738
			// both give 360, while Y stays at 314.106.
			Transform L_Finger00 = Bip001_L_Hand.GetChild(0);
			L_Finger00.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			L_Finger00.localEulerAngles = new Vector3(67.00131f, 314.1064f, 313.0126f);
			
			Transform L_Finger01 = L_Finger00.GetChild(0);
			L_Finger01.localPosition = new Vector3(-0.03372908f, 0f, 0f);
			L_Finger01.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
			
			Transform L_Finger02 = L_Finger01.GetChild(0);
			L_Finger02.localPosition = new Vector3(-0.03387165f, 2.235174e-08f, 0f);
			// A small negative angle such as -0.005117924 is the same rotation as 359.994882. That
			// makes it the modulo-360 counterpart of R_Finger02's 0.00511903, so the mirror
			// relation still holds.
			L_Finger02.localEulerAngles = new Vector3(-0.005117924f, 1.351401f, 0.04319893f);
			
			Transform L_Finger10 = Bip001_L_Hand.GetChild(1);
			L_Finger10.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			L_Finger10.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
			
			Transform L_Finger11 = L_Finger10.GetChild(0);
			L_Finger11.localPosition = new Vector3(-0.0377475f, 7.450581e-09f, 0f);
			L_Finger11.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
			
			Transform L_Finger12 = L_Finger11.GetChild(0);
			L_Finger12.localPosition = new Vector3(-0.03506213f, 2.235174e-08f, 0f);
			L_Finger12.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
			
			Transform L_Finger20 = Bip001_L_Hand.GetChild(2);
			L_Finger20.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			L_Finger20.localEulerAngles = new Vector3(65.52493f, 308.4178f, 317.9229f);
			
			Transform L_Finger21 = L_Finger20.GetChild(0);
			L_Finger21.localPosition = new Vector3(-0.03311786f, 1.490116e-08f, 0f);
			L_Finger21.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
			
			Transform L_Finger22 = L_Finger21.GetChild(0);
			L_Finger22.localPosition = new Vector3(-0.02251944f, 7.450581e-09f, 0f);
			L_Finger22.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
			
			Transform L_Finger30 = Bip001_L_Hand.GetChild(3);
			L_Finger30.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			L_Finger30.localEulerAngles = new Vector3(72.28221f, 281.0445f, 288.9167f);
			
			Transform L_Finger31 = L_Finger30.GetChild(0);
			L_Finger31.localPosition = new Vector3(-0.03794661f, 0f, 0f);
			L_Finger31.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
			
			Transform L_Finger32 = L_Finger31.GetChild(0);
			L_Finger32.localPosition = new Vector3(-0.03089374f, 1.490116e-08f, 0f);
			L_Finger32.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
			
			Transform L_Finger40 = Bip001_L_Hand.GetChild(4);
			L_Finger40.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			L_Finger40.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
			
			Transform L_Finger41 = L_Finger40.GetChild(0);
			L_Finger41.localPosition = new Vector3(-0.02578545f, 0f, -2.980232e-08f);
			L_Finger41.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
			
			Transform L_Finger42 = L_Finger41.GetChild(0);
			L_Finger42.localPosition = new Vector3(-0.02632698f, -1.192093e-07f, 1.490116e-08f);
			L_Finger42.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
			
			// This is the last write of the method, again ten GetChild steps below HipsBone. Its
			// tiny X and Z angles are the negatives of the other nub's, and Y is about 0.83 on
			// both.
			Transform L_Finger41_L_Finger42_nub = L_Finger42.GetChild(0);
			L_Finger41_L_Finger42_nub.localPosition = new Vector3(-0.02559677f, 2.384186e-07f, -3.129244e-07f);
			L_Finger41_L_Finger42_nub.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951887e-05f);
			
		}
		
	}
}

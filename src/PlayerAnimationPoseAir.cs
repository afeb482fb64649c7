/*
 * Snaps a humanoid skeleton into one fixed "air" pose by writing a hard-coded local position and
 * local Euler rotation onto each bone, starting from the hips transform passed to Apply. The hips
 * name picks one of two branches: a name starting with "Male" uses one set of values, and any
 * other name uses the second set. Each bone is found by child index from its already-fetched
 * parent, so the code depends on the hierarchy's sibling order matching exactly what each branch
 * expects. Every value is local to its parent, so the assignments could run in any order and still
 * give the same final pose. Nothing is blended or remembered, and a repeated call writes the same
 * values again.
 */
using UnityEngine;

/// <summary>
/// Air pose.
/// </summary>
public class PlayerAnimationPoseAir : PlayerAnimationPoseBase
{
	
	/// <summary>
	/// Constructor.
	/// </summary>
	public PlayerAnimationPoseAir ()
	{
	}//PlayerAnimationPoseAir
	
	
	/// <summary>
	/// Apply this pose.
	/// </summary>
	/// <param name='HipsBone'>
	/// Hips bone.
	/// </param>
	public override void Apply(Transform HipsBone)
	{
		//- different poses for Male and Female
		if(HipsBone.name.StartsWith("Male"))
		{
			
			#region Male

			
			// The hips position is relative to the hips' own parent. It is the only value here
			// that moves the whole skeleton in that parent's space. HipsBone must be non-null,
			// because its name is read before this line.
			HipsBone.localPosition = new Vector3(-0.02181616f, 0.2843173f, -0.1828734f);
			// Unity applies Euler angles z first, then x, then y. Tiny terms such as 4.528468E-06
			// are effectively zero, so this is mostly a 270-degree z turn combined with a tilt
			// about x.
			HipsBone.localEulerAngles = new Vector3(318.9502f, 4.528468E-06f, 270f);
	
	
			// Male hips children are expected in the order left upper leg, right upper leg, lower
			// back. GetChild throws if the hips have fewer than three children.
			Transform LeftUpLeg = HipsBone.GetChild(0);
			LeftUpLeg.localPosition = new Vector3(-0.03547794f, -0.0880985f, -0.007801026f);
			LeftUpLeg.localEulerAngles = new Vector3(31.06417f, 219.1919f, 102.1474f);
	
			// Each leg bone's offset lies almost entirely on its parent's local x axis. Here that
			// is -0.338, and the y and z terms are below 1.1E-05. This pattern holds for most
			// chain links below.
			Transform LeftLeg = LeftUpLeg.GetChild(0);
			LeftLeg.localPosition = new Vector3(-0.3379514f, 1.052628E-05f, -8.930408E-06f);
			LeftLeg.localEulerAngles = new Vector3(9.146104f, 353.2906f, 240.5798f);
	
			// The foot is the first child of the lower leg and sits -0.2806 along the leg's local
			// x axis.
			Transform LeftFoot01 = LeftLeg.GetChild(0);
			LeftFoot01.localPosition = new Vector3(-0.2806254f, -1.150585E-05f, -5.081941E-07f);
			LeftFoot01.localEulerAngles = new Vector3(46.42015f, 4.225312f, 82.75998f);
	
			// The end site is the foot's first child. Only its z rotation of about 24.4 degrees is
			// meaningful; the x and y rotations are near zero.
			Transform EndSite01 = LeftFoot01.GetChild(0);
			EndSite01.localPosition = new Vector3(-0.1731402f, -1.374632E-06f, 4.470348E-08f);
			EndSite01.localEulerAngles = new Vector3(5.926314E-05f, 1.592722E-06f, 24.36621f);
	
	
	
	
			// The right upper leg mirrors the left one across the hips' local y axis: y is 0.0879
			// here against -0.0881 on the left, while x and z nearly match (-0.0355 and -0.0078).
			Transform RightUpLeg = HipsBone.GetChild(1);
			RightUpLeg.localPosition = new Vector3(-0.03547778f, 0.08789688f, -0.00780092f);
			RightUpLeg.localEulerAngles = new Vector3(313.7717f, 219.9863f, 259.9111f);
	
			// The lower-leg length, -0.3379 on x, matches the left side to within 1E-05, so the
			// two legs keep the same proportions while their rotations differ.
			Transform RightLeg = RightUpLeg.GetChild(0);
			RightLeg.localPosition = new Vector3(-0.337941f, -7.34083E-08f, -6.200508E-06f);
			RightLeg.localEulerAngles = new Vector3(4.662857f, 338.6771f, 126.6585f);
	
			// Both x and y rotations are effectively zero, so this foot turns only about z, by
			// 271.9 degrees.
			Transform RightFoot01 = RightLeg.GetChild(0);
			RightFoot01.localPosition = new Vector3(-0.2806185f, 5.904213E-08f, -1.519675E-06f);
			RightFoot01.localEulerAngles = new Vector3(-5.33714E-06f, 6.071397E-06f, 271.8988f);
	
			// A z rotation of 335.6338 degrees equals -24.37, which is the mirror of the left end
			// site's +24.37.
			Transform EndSite02 = RightFoot01.GetChild(0);
			EndSite02.localPosition = new Vector3(-0.1731401f, 1.363456E-06f, -7.450581E-09f);
			EndSite02.localEulerAngles = new Vector3(-5.998589E-05f, -3.085901E-09f, 335.6338f);
	
	
	

			// The lower back is the third hips child (index 2) and starts the chain that leads up
			// to the shoulders and neck.
			Transform LowerBack = HipsBone.GetChild(2);
			LowerBack.localPosition = new Vector3(-0.08446179f, -2.395866E-08f, -0.05061501f);
			LowerBack.localEulerAngles = new Vector3(-2.240023E-05f, 34.85547f, -1.179487E-05f);
	
			// Each spine segment turns only about y, here by 19.8 degrees. The other two angles
			// are effectively zero, so the bend builds up along the chain.
			Transform Spine = LowerBack.GetChild(0);
			Spine.localPosition = new Vector3(-0.1276673f, -4.239772E-08f, 5.173916E-08f);
			Spine.localEulerAngles = new Vector3(5.306022E-06f, 19.8354f, 5.073751E-07f);
	
			// Spine1 is the branching point for the male upper body. Its children at indices 0, 1
			// and 2 are the left shoulder, the neck and the right shoulder, in that order.
			Transform Spine1 = Spine.GetChild(0);
			Spine1.localPosition = new Vector3(-0.1149187f, -1.289573E-07f, 1.180123E-06f);
			Spine1.localEulerAngles = new Vector3(-7.284009E-07f, 20.41313f, 3.491221E-06f);
	
			// The shoulder offset has real y and z components (-0.030 and 0.107), unlike the spine
			// links, because the shoulders sit off the spine's local x axis.
			Transform LeftShoulder = Spine1.GetChild(0);
			LeftShoulder.localPosition = new Vector3(-0.1655602f, -0.02998366f, 0.1070735f);
			LeftShoulder.localEulerAngles = new Vector3(2.1591f, 309.2986f, 57.17225f);
	
			// The upper arm continues straight along the shoulder's local x axis at -0.1751.
			Transform LeftArm = LeftShoulder.GetChild(0);
			LeftArm.localPosition = new Vector3(-0.1750742f, 4.588509E-06f, 6.5703E-06f);
			LeftArm.localEulerAngles = new Vector3(359.4897f, 24.65323f, 69.24976f);
	
			// The forearm sits -0.2327 along the upper arm's local x axis. Its 98-degree y
			// rotation gives the elbow its bend.
			Transform LeftForeArm = LeftArm.GetChild(0);
			LeftForeArm.localPosition = new Vector3(-0.2326566f, 5.942492E-06f, 7.87972E-06f);
			LeftForeArm.localEulerAngles = new Vector3(1.51162f, 98.43903f, 333.6897f);
	
			// The male left hand holds five finger roots as children at indices 0 to 4. Each of
			// the first four ends in a single end site.
			Transform LeftHand = LeftForeArm.GetChild(0);
			LeftHand.localPosition = new Vector3(-0.2662528f, 9.910751E-07f, -3.686742E-06f);
			LeftHand.localEulerAngles = new Vector3(358.4113f, 352.1895f, 321.5057f);
	
			// The thumb root is offset on all three axes from the hand, at 0.012 on y and 0.030 on
			// z, so it does not lie on the hand's x axis.
			Transform LeftHandThumb1 = LeftHand.GetChild(0);
			LeftHandThumb1.localPosition = new Vector3(-0.08183335f, -0.01206784f, 0.02998792f);
			LeftHandThumb1.localEulerAngles = new Vector3(332.1184f, 257.2973f, 102.8424f);
	
			Transform EndSite03 = LeftHandThumb1.GetChild(0);
			EndSite03.localPosition = new Vector3(-0.03698981f, -1.490116E-08f, 0f);
			EndSite03.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);
	
			// Near-359 angles on the fingertip end sites below are within about one degree of no
			// rotation, so each tip nearly continues its finger's direction.
			Transform LeftInHandIndex = LeftHand.GetChild(1);
			LeftInHandIndex.localPosition = new Vector3(-0.08081292f, -0.01236351f, 0.00653401f);
			LeftInHandIndex.localEulerAngles = new Vector3(333.1615f, 250.4186f, 98.82466f);
	
			Transform EndSite04 = LeftInHandIndex.GetChild(0);
			EndSite04.localPosition = new Vector3(-0.04062366f, -1.396984E-08f, 2.384186E-07f);
			EndSite04.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);
	
			// The middle finger's z offset of -0.0335 places it on the opposite side of the hand
			// from the thumb, whose z offset is +0.030.
			Transform LeftInHandMiddle = LeftHand.GetChild(2);
			LeftInHandMiddle.localPosition = new Vector3(-0.0604317f, -0.01022043f, -0.03354502f);
			LeftInHandMiddle.localEulerAngles = new Vector3(335.6112f, 247.9084f, 97.0901f);
	
			Transform EndSite05 = LeftInHandMiddle.GetChild(0);
			EndSite05.localPosition = new Vector3(-0.03542989f, -9.26666E-08f, 0f);
			EndSite05.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);
	
			// The ring finger sits between the index and middle fingers on z, with an offset of
			// -0.0150.
			Transform LeftInHandRing = LeftHand.GetChild(3);
			LeftInHandRing.localPosition = new Vector3(-0.07096703f, -0.01032397f, -0.01497464f);
			LeftInHandRing.localEulerAngles = new Vector3(331.8715f, 250.6775f, 99.21227f);
	
			Transform EndSite06 = LeftInHandRing.GetChild(0);
			EndSite06.localPosition = new Vector3(-0.04465726f, -4.470348E-08f, 0f);
			EndSite06.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);
	
			// The pinky root has a larger positive y offset (0.034) than the other fingers and a
			// distinct rotation, so it leaves the hand at a different angle.
			Transform LeftInHandPinky = LeftHand.GetChild(4);
			LeftInHandPinky.localPosition = new Vector3(-0.03335639f, 0.03416797f, 0.03738141f);
			LeftInHandPinky.localEulerAngles = new Vector3(325.9552f, 286.1842f, 122.8383f);
	
			// This pinky chain is one link deeper than the other fingers: EndSite07 has a child of
			// its own, EndSite08.
			Transform EndSite07 = LeftInHandPinky.GetChild(0);
			EndSite07.localPosition = new Vector3(-0.03487182f, 1.490116E-07f, 0f);
			EndSite07.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
	
			// GetChild(0) on EndSite07 throws if that end site has no child in the hierarchy.
			Transform EndSite08 = EndSite07.GetChild(0);
			EndSite08.localPosition = new Vector3(-0.02966973f, -3.278255E-07f, 1.788139E-07f);
			EndSite08.localEulerAngles = new Vector3(351.7755f, 9.602501f, 351.0843f);
	
	
	
	
	
	
	
			// The male neck is Spine1's second child. It sits -0.302 along Spine1's x axis, well
			// beyond the shoulder offsets of about -0.166.
			Transform Neck = Spine1.GetChild(1);
			Neck.localPosition = new Vector3(-0.3021116f, -1.786758E-07f, 4.283288E-07f);
			Neck.localEulerAngles = new Vector3(-8.488893E-05f, 351.2436f, 1.615601E-05f);
	
			// The head's y offset of 1.455192E-11 is effectively zero, so the head lies straight
			// along the neck's x axis.
			Transform Head = Neck.GetChild(0);
			Head.localPosition = new Vector3(-0.105352f, 1.455192E-11f, 0f);
			Head.localEulerAngles = new Vector3(-8.206208E-05f, 356.7297f, -1.746047E-06f);
	
			// The head carries eleven children (indices 0 to 10), each with its own position and
			// rotation. The names are used here as they stand.
			Transform HeadSet = Head.GetChild(0);
			HeadSet.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			HeadSet.localEulerAngles = new Vector3(74.99982f, 173.2736f, 90.00021f);
	
			// HeadCap mirrors HeadSet across the head's y axis: y is 0.0631 against -0.0629, with
			// matching x and z, and the rotations are likewise paired (75 with 285 degrees on x,
			// 90 with 270 on z).
			Transform HeadCap = Head.GetChild(1);
			HeadCap.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			HeadCap.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
	
			// NetDevice has the same rotation as HeadSet but sits farther along x (-0.123).
			Transform NetDevice = Head.GetChild(2);
			NetDevice.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			NetDevice.localEulerAngles = new Vector3(74.99982f, 173.2736f, 90.00021f);
	
			// VRCamera pairs with NetDevice the same way HeadCap pairs with HeadSet.
			Transform VRCamera = Head.GetChild(3);
			VRCamera.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			VRCamera.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
	
			// The thumb and index entries share one position and differ only in their y rotation
			// (85.2 against 64.96 degrees).
			Transform RightInHandThumb = Head.GetChild(4);
			RightInHandThumb.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			RightInHandThumb.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
	
			Transform RightInHandIndex = Head.GetChild(5);
			RightInHandIndex.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			RightInHandIndex.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
	
			// The middle and pinky entries mirror the thumb and index pair on y (0.0537 against
			// -0.0532) and reuse the same two y rotations.
			Transform RightInHandMiddle = Head.GetChild(6);
			RightInHandMiddle.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			RightInHandMiddle.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
	
			Transform RightInHandPinky = Head.GetChild(7);
			RightInHandPinky.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			RightInHandPinky.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
	
			// This entry sits much nearer the head's origin than its siblings, at about -0.019 on
			// x.
			Transform RightInHandRing = Head.GetChild(8);
			RightInHandRing.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			RightInHandRing.localEulerAngles = new Vector3(270f, 110.0304f, 0f);
	
			// The two remaining head children again form a mirrored pair on y (-0.0520 and 0.0523)
			// with 80 and 280 degree x rotations.
			Transform RightHand = Head.GetChild(9);
			RightHand.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			RightHand.localEulerAngles = new Vector3(79.99981f, 173.2735f, 90.00014f);
	
			Transform RightHandMissingFinger = Head.GetChild(10);
			RightHandMissingFinger.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			RightHandMissingFinger.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
	
	

			// The right shoulder is Spine1's third child. Its position mirrors the left shoulder
			// on y (0.0298 against -0.0300) with nearly equal x and z.
			Transform RightShoulder = Spine1.GetChild(2);
			RightShoulder.localPosition = new Vector3(-0.1655729f, 0.02977513f, 0.1070776f);
			RightShoulder.localEulerAngles = new Vector3(349.1601f, 334.3583f, 295.1497f);
	
			// The upper-arm length, -0.17507, matches the left side's -0.17507, so the arms stay
			// symmetric in length while posed differently.
			Transform RightArm = RightShoulder.GetChild(0);
			RightArm.localPosition = new Vector3(-0.1750734f, -4.250456E-06f, 6.480546E-06f);
			RightArm.localEulerAngles = new Vector3(0.5102209f, 24.65325f, 323.659f);
	
			// The forearm's y rotation (119.1) differs from the left forearm's 98.4, so the two
			// elbows bend by different amounts in this pose.
			Transform RightForeArm = RightArm.GetChild(0);
			RightForeArm.localPosition = new Vector3(-0.2326826f, -1.08637E-05f, 6.616128E-06f);
			RightForeArm.localEulerAngles = new Vector3(336.0744f, 119.1492f, 12.03143f);
	
			// The bone is named RightHand1 because this branch already uses RightHand for a child
			// of the head.
			Transform RightHand1 = RightForeArm.GetChild(0);
			RightHand1.localPosition = new Vector3(-0.2662506f, -7.424068E-07f, -4.017413E-07f);
			RightHand1.localEulerAngles = new Vector3(1.588646f, 352.1895f, 32.91857f);
	
			// The right hand's five finger roots follow the same index order as the left: thumb,
			// index, middle, ring, pinky.
			Transform RightHandThumb1 = RightHand1.GetChild(0);
			RightHandThumb1.localPosition = new Vector3(-0.08183203f, 0.01205912f, 0.03000209f);
			RightHandThumb1.localEulerAngles = new Vector3(57.10799f, 295.3017f, 280.0764f);
	
			Transform EndSite09 = RightHandThumb1.GetChild(0);
			EndSite09.localPosition = new Vector3(-0.03698975f, 0f, 0f);
			EndSite09.localEulerAngles = new Vector3(0.08550656f, 356.1723f, 0.767619f);
	
			// The index finger's offset, -0.0877 on x and 0.0083 on z, is not an exact mirror of
			// the left index finger.
			Transform RightHandIndex1 = RightHand1.GetChild(1);
			RightHandIndex1.localPosition = new Vector3(-0.08774545f, 0.005304598f, 0.008307939f);
			RightHandIndex1.localEulerAngles = new Vector3(58.18851f, 283.8841f, 277.6037f);
	
			Transform EndSite10 = RightHandIndex1.GetChild(0);
			EndSite10.localPosition = new Vector3(-0.04062346f, 5.587935E-09f, 0f);
			EndSite10.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);
	
			// End-site rotations such as 0.28 and 0.53 degrees here mirror the left side's 359.72
			// and 359.47.
			Transform RightHandMiddle1 = RightHand1.GetChild(2);
			RightHandMiddle1.localPosition = new Vector3(-0.08158421f, -7.263156E-05f, -0.03595807f);
			RightHandMiddle1.localEulerAngles = new Vector3(56.39616f, 278.676f, 276.0401f);
	
			Transform EndSite11 = RightHandMiddle1.GetChild(0);
			EndSite11.localPosition = new Vector3(-0.0354301f, 1.396984E-09f, 0f);
			EndSite11.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);
	
			// The ring finger's x offset of -0.0848 differs from the left ring finger's -0.0710.
			Transform RightHandRing1 = RightHand1.GetChild(3);
			RightHandRing1.localPosition = new Vector3(-0.0848318f, 0.001185848f, -0.01489394f);
			RightHandRing1.localEulerAngles = new Vector3(59.35659f, 285.0296f, 278.0762f);
	
			Transform EndSite12 = RightHandRing1.GetChild(0);
			EndSite12.localPosition = new Vector3(-0.04465714f, -5.587935E-09f, 0f);
			EndSite12.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);
	
			// The pinky root sits close to the hand's origin, at -0.0164 on x, like the left
			// pinky.
			Transform RightHandPinky1 = RightHand1.GetChild(4);
			RightHandPinky1.localPosition = new Vector3(-0.0163807f, -0.002399622f, 0.02300485f);
			RightHandPinky1.localEulerAngles = new Vector3(48.71913f, 335.8924f, 277.919f);
	
			// As on the left, the pinky ends in a two-link chain of end sites.
			Transform EndSite13 = RightHandPinky1.GetChild(0);
			EndSite13.localPosition = new Vector3(-0.03487167f, 0f, 5.960464E-08f);
			EndSite13.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
	
			// This is the last bone in the male branch. A missing child here throws before the
			// method returns, and every bone assigned before that point keeps its new values.
			Transform EndSite14 = EndSite13.GetChild(0);
			EndSite14.localPosition = new Vector3(-0.02966979f, 2.682209E-07f, 5.960464E-08f);
			EndSite14.localEulerAngles = new Vector3(8.224442f, 9.602464f, 8.915687f);

			#endregion

		}
		else
		{
		
			#region Female

			// The female branch runs for every name that does not start with "Male". StartsWith is
			// case-sensitive, so a name such as "maleHips" also takes this branch.
			HipsBone.localPosition = new Vector3(0.002173909f, 0.2975135f, -0.1358575f);
			// The female hips rotation differs entirely from the male one (43.6, 179.9 and 269.7
			// degrees against 318.95, 0 and 270), so the two rigs need separate values.
			HipsBone.localEulerAngles = new Vector3(43.63323f, 179.9277f, 269.739f);
			// Female hips children come in a different order from the male ones: right upper leg
			// at index 0 and left upper leg at index 1.
			Transform RightUpLeg = HipsBone.GetChild(0);
			RightUpLeg.localPosition = new Vector3(-0.04617478f, 0.05801363f, 0.01610395f);
			RightUpLeg.localEulerAngles = new Vector3(321.2706f, 280.9604f, 309.7645f);
			// Female leg bones are longer than the male ones: -0.383 here against -0.338.
			Transform RightLeg = RightUpLeg.GetChild(0);
			RightLeg.localPosition = new Vector3(-0.3833742f, 2.227411E-05f, -1.090556E-05f);
			RightLeg.localEulerAngles = new Vector3(358.4362f, 353.5775f, 243.6074f);
			// The foot sits -0.3566 along the lower leg, against -0.2806 on the male rig.
			Transform RightFoot01 = RightLeg.GetChild(0);
			RightFoot01.localPosition = new Vector3(-0.3566137f, -0.0001247235f, 4.268386E-06f);
			RightFoot01.localEulerAngles = new Vector3(17.98048f, 333.6076f, 66.54773f);
			// The end-site z rotation of 35.01 pairs with the left end site's 324.99, which equals
			// -35.01.
			Transform EndSite01 = RightFoot01.GetChild(0);
			EndSite01.localPosition = new Vector3(-0.156381f, 4.470348E-08f, -2.607703E-08f);
			EndSite01.localEulerAngles = new Vector3(2.115696E-05f, 0.0001146657f, 35.01422f);
			// The left upper leg mirrors the right across y (-0.0580 against 0.0580).
			Transform LeftUpLeg = HipsBone.GetChild(1);
			LeftUpLeg.localPosition = new Vector3(-0.04579619f, -0.05799332f, 0.01588353f);
			LeftUpLeg.localEulerAngles = new Vector3(41.98612f, 314.1163f, 69.45419f);
			// The lower-leg length, -0.38335, matches the right side's -0.38337.
			Transform LeftLeg = LeftUpLeg.GetChild(0);
			LeftLeg.localPosition = new Vector3(-0.3833504f, 1.148509E-05f, -1.089178E-06f);
			LeftLeg.localEulerAngles = new Vector3(356.4057f, 352.7902f, 127.0337f);
			// The foot position has small nonzero y and z terms (5.4E-05 and -4.0E-05), so it is
			// not exactly on the leg's x axis.
			Transform LeftFoot01 = LeftLeg.GetChild(0);
			LeftFoot01.localPosition = new Vector3(-0.3565958f, 5.443895E-05f, -3.950328E-05f);
			LeftFoot01.localEulerAngles = new Vector3(328.1052f, 6.323705f, 286.4184f);
			// The end-site position is -0.156381 on x, identical to the right side's end site.
			Transform EndSite02 = LeftFoot01.GetChild(0);
			EndSite02.localPosition = new Vector3(-0.156381f, -2.235174E-08f, 0f);
			EndSite02.localEulerAngles = new Vector3(-2.679951E-05f, 0.0001522083f, 324.9858f);
			// The lower back is still hips child 2 in this branch. It sits farther along x
			// (-0.124) and has a positive z offset (0.042).
			Transform LowerBack = HipsBone.GetChild(2);
			LowerBack.localPosition = new Vector3(-0.1239222f, -2.356374E-06f, 0.0419261f);
			LowerBack.localEulerAngles = new Vector3(0.1873842f, 308.7313f, 0.2392177f);
			// Female Spine holds the neck and the right shoulder as its children at indices 1 and
			// 2. The left shoulder is a child of Spine1 instead.
			Transform Spine = LowerBack.GetChild(0);
			Spine.localPosition = new Vector3(-0.09623408f, -5.522864E-06f, 3.537288E-06f);
			Spine.localEulerAngles = new Vector3(0.269839f, 331.4567f, 359.7982f);
			// Spine1 carries a large rotation (343.8, 199.7 and 209.7 degrees), unlike the
			// near-pure y turns of the male spine.
			Transform Spine1 = Spine.GetChild(0);
			Spine1.localPosition = new Vector3(-0.1364523f, 0.01916221f, -0.04889536f);
			Spine1.localEulerAngles = new Vector3(343.8239f, 199.6957f, 209.6655f);
			// Female Spine1 needs only one child, the left shoulder at index 0.
			Transform LeftShoulder = Spine1.GetChild(0);
			LeftShoulder.localPosition = new Vector3(-0.1103907f, 2.600317E-06f, 4.111743E-07f);
			LeftShoulder.localEulerAngles = new Vector3(352.1726f, 16.31864f, 73.34243f);
			// The upper arm sits -0.2227 along the shoulder's x axis, which is longer than the
			// male -0.1751.
			Transform LeftArm = LeftShoulder.GetChild(0);
			LeftArm.localPosition = new Vector3(-0.2227299f, 6.502466E-06f, 1.824134E-05f);
			LeftArm.localEulerAngles = new Vector3(1.316092f, 90.7383f, 335.1602f);
			// This forearm is the parent of four of the left finger chains, at indices 1 to 4. Its
			// first child is the hand.
			Transform LeftForeArm = LeftArm.GetChild(0);
			LeftForeArm.localPosition = new Vector3(-0.2211945f, 7.287399E-06f, -5.432629E-05f);
			LeftForeArm.localEulerAngles = new Vector3(354.3969f, 359.0786f, 341.5363f);
			// The hand's offset of -0.0634 is much shorter than the male -0.266, because in this
			// rig the finger roots are positioned from the forearm.
			Transform LeftHand = LeftForeArm.GetChild(0);
			LeftHand.localPosition = new Vector3(-0.06335597f, -0.01603116f, 0.0109741f);
			LeftHand.localEulerAngles = new Vector3(332.3966f, 254.3035f, 106.7666f);
			// The thumb is the hand's first and only child used here, and it leads to a single end
			// site.
			Transform LeftHandThumb1 = LeftHand.GetChild(0);
			LeftHandThumb1.localPosition = new Vector3(-0.03373384f, 2.50241E-05f, 2.878605E-05f);
			LeftHandThumb1.localEulerAngles = new Vector3(336.1766f, 290.7734f, 32.72798f);
			Transform EndSite03 = LeftHandThumb1.GetChild(0);
			EndSite03.localPosition = new Vector3(-0.03387171f, -4.097819E-08f, -1.788139E-07f);
			EndSite03.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
			// The index finger is taken from LeftForeArm rather than LeftHand, so LeftForeArm
			// needs at least five children.
			Transform LeftInHandIndex = LeftForeArm.GetChild(1);
			LeftInHandIndex.localPosition = new Vector3(-0.06054587f, -0.01796064f, -0.004972328f);
			LeftInHandIndex.localEulerAngles = new Vector3(330.4195f, 253.8308f, 100.7311f);
			// Each female finger has an extra intermediate joint between its root and its end
			// site.
			Transform LeftInHandIndex1 = LeftInHandIndex.GetChild(0);
			LeftInHandIndex1.localPosition = new Vector3(-0.03577303f, -0.004151919f, -0.01450177f);
			LeftInHandIndex1.localEulerAngles = new Vector3(341.2624f, 287.4182f, 29.96514f);
			Transform EndSite04 = LeftInHandIndex1.GetChild(0);
			EndSite04.localPosition = new Vector3(-0.03506222f, -2.980232E-08f, 0f);
			EndSite04.localEulerAngles = new Vector3(0.357398f, 4.060235f, 358.8235f);
			// The middle finger root is LeftForeArm child 2, and its chain again has an
			// intermediate joint.
			Transform LeftInHandMiddle = LeftForeArm.GetChild(2);
			LeftInHandMiddle.localPosition = new Vector3(-0.04452094f, -0.01929399f, -0.03231739f);
			LeftInHandMiddle.localEulerAngles = new Vector3(335.1195f, 254.3015f, 96.64867f);
			Transform LeftInHandMiddle1 = LeftInHandMiddle.GetChild(0);
			LeftInHandMiddle1.localPosition = new Vector3(-0.02672018f, -0.007059406f, -0.01696539f);
			LeftInHandMiddle1.localEulerAngles = new Vector3(343.0487f, 292.8557f, 30.3299f);
			Transform EndSite05 = LeftInHandMiddle1.GetChild(0);
			EndSite05.localPosition = new Vector3(-0.02251947f, -1.490116E-08f, 1.192093E-07f);
			EndSite05.localEulerAngles = new Vector3(0.9155123f, 346.9229f, 357.6108f);
			// The ring finger root is LeftForeArm child 3.
			Transform LeftInHandRing = LeftForeArm.GetChild(3);
			LeftInHandRing.localPosition = new Vector3(-0.05556022f, -0.01905204f, -0.01950381f);
			LeftInHandRing.localEulerAngles = new Vector3(337.256f, 241.6327f, 105.1439f);
			Transform LeftInHandRing1 = LeftInHandRing.GetChild(0);
			LeftInHandRing1.localPosition = new Vector3(-0.03362831f, -0.002929662f, -0.0204695f);
			LeftInHandRing1.localEulerAngles = new Vector3(334.7312f, 292.3478f, 18.09241f);
			Transform EndSite06 = LeftInHandRing1.GetChild(0);
			EndSite06.localPosition = new Vector3(-0.03089359f, -3.72529E-08f, 0f);
			EndSite06.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
			// The pinky root is LeftForeArm child 4, and its chain is the longest here: root,
			// Pinky1, Pinky2, then the end site.
			Transform LeftInHandPinky = LeftForeArm.GetChild(4);
			LeftInHandPinky.localPosition = new Vector3(-0.02750469f, 0.01947714f, 0.01528006f);
			LeftInHandPinky.localEulerAngles = new Vector3(312.9919f, 335.6962f, 84.36521f);
			// Pinky1 has a sharp rotation (71.9, 71.6 and 30.7 degrees) compared with the other
			// finger joints.
			Transform LeftInHandPinky1 = LeftInHandPinky.GetChild(0);
			LeftInHandPinky1.localPosition = new Vector3(-0.0164367f, 0.007336909f, -0.01982027f);
			LeftInHandPinky1.localEulerAngles = new Vector3(71.93609f, 71.61674f, 30.66129f);
			// Pinky2 sits -0.0263 along Pinky1's x axis with effectively no y or z offset.
			Transform LeftInHandPinky2 = LeftInHandPinky1.GetChild(0);
			LeftInHandPinky2.localPosition = new Vector3(-0.02632692f, 0f, -1.937151E-07f);
			LeftInHandPinky2.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
			// This end site's rotation is within about one degree of identity.
			Transform EndSite07 = LeftInHandPinky2.GetChild(0);
			EndSite07.localPosition = new Vector3(-0.02559683f, -2.384186E-07f, -1.937151E-07f);
			EndSite07.localEulerAngles = new Vector3(0.0001626235f, 0.8346766f, 9.049998E-05f);
			// The female neck comes from Spine, not Spine1, and sits -0.227 along Spine's x axis.
			Transform Neck = Spine.GetChild(1);
			Neck.localPosition = new Vector3(-0.2268119f, -1.579412E-06f, 4.638005E-07f);
			Neck.localEulerAngles = new Vector3(0.02317685f, 6.371654f, 359.3044f);
			// The head rotates mainly about y, by 17.36 degrees.
			Transform Head = Neck.GetChild(0);
			Head.localPosition = new Vector3(-0.06577649f, -2.805213E-07f, 8.081167E-08f);
			Head.localEulerAngles = new Vector3(0.004425462f, 17.35898f, 0.6031413f);
			// The female head also has eleven children (indices 0 to 10), but its sibling order
			// differs from the male one. For example, HeadCap is child 0 here and child 1 on the
			// male rig.
			Transform HeadCap = Head.GetChild(0);
			HeadCap.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			HeadCap.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			// NetDevice mirrors HeadCap across y (-0.0790 against 0.0784), and its x rotation is
			// flipped (90 against 270).
			Transform NetDevice = Head.GetChild(1);
			NetDevice.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			NetDevice.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			// These head children come in mirrored pairs on y, each at about ±0.058 here.
			Transform RightInHandThumb = Head.GetChild(2);
			RightInHandThumb.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			RightInHandThumb.localEulerAngles = new Vector3(289.8464f, 5.438489f, 269.8558f);
			Transform RightInHandIndex = Head.GetChild(3);
			RightInHandIndex.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			RightInHandIndex.localEulerAngles = new Vector3(69.84629f, 5.169578f, 89.85798f);
			Transform RightInHandMiddle = Head.GetChild(4);
			RightInHandMiddle.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			RightInHandMiddle.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			Transform RightInHandPinky = Head.GetChild(5);
			RightInHandPinky.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			RightInHandPinky.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);
			Transform RightInHandRing = Head.GetChild(6);
			RightInHandRing.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			RightInHandRing.localEulerAngles = new Vector3(82.52905f, 32.81568f, 89.10793f);
			// This entry shares its rotation with the middle entry at index 4 and sits at the
			// mirrored y position.
			Transform RightHand = Head.GetChild(7);
			RightHand.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			RightHand.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
			// This child sits near the head's origin and turns only by 90 degrees on x and 250.6
			// on y.
			Transform RightHandMissingFinger = Head.GetChild(8);
			RightHandMissingFinger.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			RightHandMissingFinger.localEulerAngles = new Vector3(90f, 250.5502f, 0f);
			// VRCamera repeats HeadCap's rotation of 270 and 275.303 degrees.
			Transform VRCamera = Head.GetChild(9);
			VRCamera.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			VRCamera.localEulerAngles = new Vector3(270f, 275.303f, 0f);
			// The camera eye at index 10 mirrors VRCamera across y (-0.0538 against 0.0531). It is
			// the last head child and is used only in this branch.
			Transform VirtualCameraEye = Head.GetChild(10);
			VirtualCameraEye.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			VirtualCameraEye.localEulerAngles = new Vector3(90f, 275.303f, 0f);
			// The right shoulder is Spine's child 2, and its position closely matches Spine1's
			// offset from Spine (-0.1365 and -0.0488).
			Transform RightShoulder = Spine.GetChild(2);
			RightShoulder.localPosition = new Vector3(-0.1365498f, -0.01876394f, -0.04879958f);
			RightShoulder.localEulerAngles = new Vector3(23.54104f, 187.117f, 156.3001f);
			// The upper arm sits -0.1104 along the shoulder, which matches the left shoulder's own
			// offset of -0.1104 on its parent.
			Transform RightArm = RightShoulder.GetChild(0);
			RightArm.localPosition = new Vector3(-0.1104125f, 5.247107E-06f, 9.458692E-06f);
			RightArm.localEulerAngles = new Vector3(16.71535f, 351.8698f, 277.8793f);
			// The forearm offset of -0.2227 matches the left upper arm's length.
			Transform RightForeArm = RightArm.GetChild(0);
			RightForeArm.localPosition = new Vector3(-0.2226995f, -1.150401E-05f, 7.16717E-07f);
			RightForeArm.localEulerAngles = new Vector3(354.6013f, 111.3689f, 9.686432f);
			// Unlike the left side, the right fingers are children of this hand and not of the
			// forearm, so RightHand1 needs five children.
			Transform RightHand1 = RightForeArm.GetChild(0);
			RightHand1.localPosition = new Vector3(-0.2211682f, 8.499674E-06f, -1.41132E-05f);
			RightHand1.localEulerAngles = new Vector3(5.603011f, 359.0786f, 301.7481f);
			// This thumb chain has two end-site links, EndSite08 and then EndSite09.
			Transform RightHandThumb1 = RightHand1.GetChild(0);
			RightHandThumb1.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			RightHandThumb1.localEulerAngles = new Vector3(67.00133f, 314.1064f, 313.0126f);
			// EndSite08 is both this thumb's second joint and the parent of EndSite09.
			Transform EndSite08 = RightHandThumb1.GetChild(0);
			EndSite08.localPosition = new Vector3(-0.03372908f, 0f, 0f);
			EndSite08.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
			// EndSite09's offset of -0.03387 matches the left thumb's end site at -0.03387.
			Transform EndSite09 = EndSite08.GetChild(0);
			EndSite09.localPosition = new Vector3(-0.03387165f, 2.235174E-08f, 0f);
			EndSite09.localEulerAngles = new Vector3(-0.005098963f, 1.351401f, 0.04319889f);
			// From here on, each right finger has an intermediate joint whose name carries an
			// extra "1", for example RightHandIndex11.
			Transform RightHandIndex1 = RightHand1.GetChild(1);
			RightHandIndex1.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			RightHandIndex1.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
			// The intermediate index joint sits -0.0377 along its root's x axis.
			Transform RightHandIndex11 = RightHandIndex1.GetChild(0);
			RightHandIndex11.localPosition = new Vector3(-0.0377475f, 7.450581E-09f, 0f);
			RightHandIndex11.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
			Transform EndSite10 = RightHandIndex11.GetChild(0);
			EndSite10.localPosition = new Vector3(-0.03506213f, 2.235174E-08f, 0f);
			EndSite10.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
			// The middle finger chain has the same three-bone shape as the index chain.
			Transform RightHandMiddle1 = RightHand1.GetChild(2);
			RightHandMiddle1.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			RightHandMiddle1.localEulerAngles = new Vector3(65.52494f, 308.4178f, 317.9229f);
			Transform RightHandMiddle11 = RightHandMiddle1.GetChild(0);
			RightHandMiddle11.localPosition = new Vector3(-0.03311786f, 1.490116E-08f, 0f);
			RightHandMiddle11.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
			Transform EndSite11 = RightHandMiddle11.GetChild(0);
			EndSite11.localPosition = new Vector3(-0.02251944f, 7.450581E-09f, 0f);
			EndSite11.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
			// The ring finger chain has the same three-bone shape.
			Transform RightHandRing1 = RightHand1.GetChild(3);
			RightHandRing1.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			RightHandRing1.localEulerAngles = new Vector3(72.28222f, 281.0445f, 288.9167f);
			Transform RightHandRing11 = RightHandRing1.GetChild(0);
			RightHandRing11.localPosition = new Vector3(-0.03794661f, 0f, 0f);
			RightHandRing11.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
			Transform EndSite12 = RightHandRing11.GetChild(0);
			EndSite12.localPosition = new Vector3(-0.03089374f, 1.490116E-08f, 0f);
			EndSite12.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
			// The pinky chain, like the left one, has four bones including its end site.
			Transform RightHandPinky1 = RightHand1.GetChild(4);
			RightHandPinky1.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			RightHandPinky1.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
			// The first pinky joint is exactly on its root's x axis, with zero y offset.
			Transform RightHandPinky11 = RightHandPinky1.GetChild(0);
			RightHandPinky11.localPosition = new Vector3(-0.02578545f, 0f, -2.980232E-08f);
			RightHandPinky11.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
			// The naming here changes from RightHandPinky11 to RightHandPinky2.
			Transform RightHandPinky2 = RightHandPinky11.GetChild(0);
			RightHandPinky2.localPosition = new Vector3(-0.02632698f, -1.192093E-07f, 1.490116E-08f);
			RightHandPinky2.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
			// This is the final bone in the female branch. A missing child here throws, and every
			// bone assigned earlier keeps its new values.
			Transform EndSite13 = RightHandPinky2.GetChild(0);
			EndSite13.localPosition = new Vector3(-0.02559677f, 2.384186E-07f, -3.129244E-07f);
			EndSite13.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951889E-05f);

			#endregion
		}
	}//Apply
	
	
}//PlayerAnimationPoseAir

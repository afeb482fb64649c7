/*
 * Poses a skeleton by writing fixed local positions and Euler rotations onto bones reached from
 * the hips bone by child index. Apply picks one of two hard-coded hierarchies from the hips bone's
 * name. It then walks down from the hips with GetChild, fetching each parent before its children,
 * and sets every bone from literals. No state is kept between calls, so repeated calls give the
 * same pose, and bones the walk never reaches keep whatever transform they already had.
 */
using UnityEngine;


/// <summary>
/// Holds no fields, so one instance can pose any number of skeletons; all behaviour sits in the
/// override of the base class's Apply.
/// </summary>
public class PlayerAnimationPoseTailGrab : PlayerAnimationPoseBase
{
	/// <summary>
	/// Each bone gets localPosition and then localEulerAngles, so every value is relative to its
	/// parent, not to world space. HipsBone must be non-null and must have a child at every index
	/// read below. If a child is missing, Unity's GetChild throws partway through, which leaves the
	/// bones already written moved and the rest untouched.
	/// </summary>
	public override void Apply(Transform HipsBone) {
		// The layout depends only on this prefix. StartsWith(string) is case-sensitive and
		// culture-aware, so a hips bone named "male" or anything else without the exact "Male"
		// prefix takes the second layout.
		if (HipsBone.name.StartsWith("Male")) {
		
			// BIP001 HIPS VALUE
			HipsBone.localPosition = new Vector3(0.0001162062f, 0.6836777f, -0.06249071f);
			// Unity applies local Euler angles in Z, X, Y order. Angles above 180 equal their
			// negative counterparts, so 323.0521 acts the same as -36.9479.
			HipsBone.localEulerAngles = new Vector3(323.0521f, 21.38755f, 236.9133f);
	
			// In this layout, child 0 of the hips starts the BipL chain and child 1 the BipR
			// chain. The second branch reads them the other way round, so the index mapping
			// belongs to each layout and cannot be shared between them.
			Transform BipL1 = HipsBone.GetChild(0);
			BipL1.localPosition = new Vector3(-0.03547746f, -0.08810165f, -0.007801006f);
			BipL1.localEulerAngles = new Vector3(37.50071f, 241.8367f, 89.99995f);
			
			Transform BipL2 = BipL1.GetChild(0);
			// Segment offsets along the chains lie almost entirely on the parent's local -X, with
			// Y and Z near 1e-5. Here -0.3379579 is the distance from BipL1 to BipL2 in BipL1's
			// local space.
			BipL2.localPosition = new Vector3(-0.3379579f, 7.808824e-06f, 5.7986e-06f);
			BipL2.localEulerAngles = new Vector3(353.1789f, 349.5816f, 237.139f);
			
			Transform BipL3 = BipL2.GetChild(0);
			BipL3.localPosition = new Vector3(-0.2806275f, -5.018893e-05f, 1.063624e-05f);
			BipL3.localEulerAngles = new Vector3(12.95033f, 35.86988f, 134.4311f);
			
			Transform BipL4 = BipL3.GetChild(0);
			BipL4.localPosition = new Vector3(-0.1731402f, -1.374632e-06f, 4.470348e-08f);
			BipL4.localEulerAngles = new Vector3(5.926312e-05f, 1.592722e-06f, 24.36621f);
			
			Transform BipR1 = HipsBone.GetChild(1);
			BipR1.localPosition = new Vector3(-0.03547852f, 0.08789989f, -0.007801216f);
			BipR1.localEulerAngles = new Vector3(301.9787f, 263.2473f, 285.35f);
			
			Transform BipR2 = BipR1.GetChild(0);
			// This matches BipL2's -0.3379579 to within about 1.5e-5, so the two chains keep equal
			// segment lengths. Editing only one side would make them differ.
			BipR2.localPosition = new Vector3(-0.3379434f, -3.938892e-06f, 2.070412e-06f);
			// X and Y of about 1e-6 leave an almost pure 55.9 degree Z rotation. Negative entries
			// are accepted because Unity stores the result as a quaternion.
			BipR2.localEulerAngles = new Vector3(3.740569e-06f, -6.433963e-06f, 55.90796f);
			
			Transform BipR3 = BipR2.GetChild(0);
			BipR3.localPosition = new Vector3(-0.2806397f, 9.319264e-06f, 3.794571e-06f);
			BipR3.localEulerAngles = new Vector3(344.9464f, 314.0813f, 287.0667f);
			
			Transform BipR4 = BipR3.GetChild(0);
			BipR4.localPosition = new Vector3(-0.1731401f, 1.363456e-06f, -7.450581e-09f);
			// -5.998589e-05 is the same angle as about 359.99994. Reading localEulerAngles back
			// may return it in the 0 to 360 range instead of the value written.
			BipR4.localEulerAngles = new Vector3(-5.998589e-05f, -3.08753e-09f, 335.6338f);
			
			
			// Index 2 means the hips bone needs at least three children. This chain's subtree is
			// the largest in this branch and fans out at BipN3.
			Transform BipN1 = HipsBone.GetChild(2);
			BipN1.localPosition = new Vector3(-0.08446246f, 1.758826e-06f, -0.05061444f);
			BipN1.localEulerAngles = new Vector3(2.810642f, 27.06328f, 19.43095f);
			
			Transform BipN2 = BipN1.GetChild(0);
			BipN2.localPosition = new Vector3(-0.1276725f, 1.052921e-06f, 8.317955e-07f);
			BipN2.localEulerAngles = new Vector3(8.75118e-06f, 24.21257f, 16.12859f);
			
			Transform BipN3 = BipN2.GetChild(0);
			BipN3.localPosition = new Vector3(-0.1149232f, 7.467923e-07f, 3.070074e-07f);
			BipN3.localEulerAngles = new Vector3(1.323349e-05f, 22.10699f, 17.35463f);
			
			// BipN3 is read at indices 0, 1 and 2. The subtree under child 0 is finished before
			// children 1 and 2 are posed. Local values do not depend on the parent's pose, so the
			// writing order does not change the result. Only the variable lookups force parents to
			// come first.
			Transform BipT11 = BipN3.GetChild(0);
			BipT11.localPosition = new Vector3(-0.1655757f, -0.02997871f, 0.1070682f);
			BipT11.localEulerAngles = new Vector3(26.34131f, 335.1503f, 37.59385f);
			
			Transform BipT12 = BipT11.GetChild(0);
			BipT12.localPosition = new Vector3(-0.1750834f, 1.747427e-05f, 6.513317e-06f);
			BipT12.localEulerAngles = new Vector3(352.1029f, 27.51442f, 53.03893f);
			
			Transform BipT13 = BipT12.GetChild(0);
			BipT13.localPosition = new Vector3(-0.2326545f, 5.889107e-06f, 4.3848e-06f);
			BipT13.localEulerAngles = new Vector3(3.422315f, 51.50532f, 358.3648f);
			
			// BipT14 is read at indices 0 to 4 below, so it needs at least five children.
			Transform BipT14 = BipT13.GetChild(0);
			BipT14.localPosition = new Vector3(-0.2662553f, 1.586194e-06f, 4.419426e-08f);
			BipT14.localEulerAngles = new Vector3(343.2195f, 355.8634f, 346.3463f);

			// Non-zero Y and Z here, -0.012 and 0.030, place this bone off the parent's X axis,
			// unlike the single-axis offsets further up the chain.
			Transform BipT15 = BipT14.GetChild(0);
			BipT15.localPosition = new Vector3(-0.08182419f, -0.01204273f, 0.0299982f);
			BipT15.localEulerAngles = new Vector3(300.0604f, 283.3339f, 83.16594f);
			
			Transform BipT15N = BipT15.GetChild(0);
			BipT15N.localPosition = new Vector3(-0.03700374f, 1.333701e-06f, -1.978709e-06f);
			BipT15N.localEulerAngles = new Vector3(359.2495f, 286.1868f, 359.8176f);
	
			// GetChild counts children in sibling order. If the children of BipT14 were reordered
			// in the hierarchy, these values would land on different bones without any error being
			// raised.
			Transform BipT14L = BipT14.GetChild(1);
			BipT14L.localPosition = new Vector3(-0.08243293f, -0.006686336f, 0.007147764f);
			BipT14L.localEulerAngles = new Vector3(302.8928f, 266.9645f, 92.79302f);
			
			Transform BipT14LN = BipT14L.GetChild(0);
			BipT14LN.localPosition = new Vector3(-0.04063535f, -2.887009e-07f, -2.575365e-07f);
			BipT14LN.localEulerAngles = new Vector3(359.4492f, 289.6719f, 359.9578f);
			
			Transform BipT14R = BipT14.GetChild(2);
			BipT14R.localPosition = new Vector3(-0.07007403f, -0.01011435f, -0.03600017f);
			BipT14R.localEulerAngles = new Vector3(322.2568f, 263.3197f, 94.47743f);
			
			Transform BipT14RN = BipT14R.GetChild(0);
			BipT14RN.localPosition = new Vector3(-0.03543857f, 4.842115e-07f, 1.873572e-06f);
			BipT14RN.localEulerAngles = new Vector3(359.4183f, 279.4993f, 0.1426507f);
			
			Transform BipT14P = BipT14.GetChild(3);
			BipT14P.localPosition = new Vector3(-0.07575557f, -0.007167644f, -0.01563104f);
			BipT14P.localEulerAngles = new Vector3(314.6534f, 268.6927f, 91.66457f);
			
			Transform BipT14PN = BipT14P.GetChild(0);
			BipT14PN.localPosition = new Vector3(-0.04466685f, 9.280409e-07f, 2.473924e-06f);
			BipT14PN.localEulerAngles = new Vector3(359.4804f, 301.4844f, 359.8753f);
	
			// This sub-chain runs three bones deep, through BupT14D, BupT14DN and BupT3DN, one
			// more than its siblings at indices 1 to 3.
			Transform BupT14D = BipT14.GetChild(4);
			BupT14D.localPosition = new Vector3(-0.01541492f, -0.02341426f, 0.03159129f);
			BupT14D.localEulerAngles = new Vector3(292.7225f, 333.5836f, 68.69273f);
	
			Transform BupT14DN = BupT14D.GetChild(0);
			// The literal 0 is an int that C# converts implicitly to float for the Vector3
			// constructor.
			BupT14DN.localPosition = new Vector3(-0.03487182f, 1.490116e-07f, 0);
			BupT14DN.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
			
			Transform BupT3DN = BupT14DN.GetChild(0);
			BupT3DN.localPosition = new Vector3(-0.02966973f, -3.278255e-07f, 1.788139e-07f);
			BupT3DN.localEulerAngles = new Vector3(351.7755f, 9.602499f, 351.0843f);
			
			
			// Child 1 of BipN3 leads through BipT12N to BupT13N, whose eleven children at indices
			// 0 to 10 are all posed without descending further. An offset like 5.09317e-11 is
			// effectively zero, so the bone sits 0.3021085 along the parent's -X.
			Transform BipT12N = BipN3.GetChild(1);
			BipT12N.localPosition = new Vector3(-0.3021085f, 5.09317e-11f, 0);
			BipT12N.localEulerAngles = new Vector3(-8.075852e-05f, 8.137838f, -8.418195e-06f);
			
			Transform BupT13N = BipT12N.GetChild(0);
			BupT13N.localPosition = new Vector3(-0.105352f, 1.455192e-11f, 0);
			BupT13N.localEulerAngles = new Vector3(-8.206208e-05f, 356.7297f, -1.746047e-06f);
			
			Transform BupT14N = BupT13N.GetChild(0);
			// BupT14N and BupT14N2 form a pair across the parent's Y axis: Y goes from -0.0629 to
			// 0.0631 while X and Z agree to about 2e-7. The pairs N3/N4 and N10/N11 follow the
			// same pattern.
			BupT14N.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			BupT14N.localEulerAngles = new Vector3(74.99984f, 173.2736f, 90.00024f);
			
			Transform BupT14N2 = BupT13N.GetChild(1);
			BupT14N2.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			BupT14N2.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			Transform BupT14N3 = BupT13N.GetChild(2);
			BupT14N3.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			BupT14N3.localEulerAngles = new Vector3(74.99984f, 173.2736f, 90.00024f);
			
			Transform BupT14N4 = BupT13N.GetChild(3);
			BupT14N4.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			BupT14N4.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
			
			Transform BupT14N5 = BupT13N.GetChild(4);
			// BupT14N5 and BupT14N6 share the exact same position and differ only in the Y angle,
			// 85.20929 against 64.9615. N7 and N8 repeat this at Y +0.0537 with the two angles in
			// reverse order.
			BupT14N5.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			// With X at 270, the Y and Z rotations turn about the same axis (gimbal lock), so only
			// their sum matters. Keeping Z at 0 leaves Y as the single value that sets the
			// rotation.
			BupT14N5.localEulerAngles = new Vector3(270f, 85.20929f, 0);
			
			Transform BupT14N6 = BupT13N.GetChild(5);
			BupT14N6.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			BupT14N6.localEulerAngles = new Vector3(270f, 64.9615f, 0);
			
			Transform BupT14N7 = BupT13N.GetChild(6);
			BupT14N7.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			BupT14N7.localEulerAngles = new Vector3(270f, 64.9615f, 0);
			
			Transform BupT14N8 = BupT13N.GetChild(7);
			BupT14N8.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			BupT14N8.localEulerAngles = new Vector3(270f, 85.20929f, 0);
			
			Transform BupT14N9 = BupT13N.GetChild(8);
			BupT14N9.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			BupT14N9.localEulerAngles = new Vector3(270f, 110.0304f, 0);
			
			Transform BupT14N10 = BupT13N.GetChild(9);
			BupT14N10.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			BupT14N10.localEulerAngles = new Vector3(79.99979f, 173.2735f, 90.00014f);
			
			Transform BupT14N11 = BupT13N.GetChild(10);
			BupT14N11.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			BupT14N11.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
			
			
			// Child 2 of BipN3 starts a chain with the same segment lengths as the BipT11 chain:
			// -0.1750712 against -0.1750834, -0.2326526 against -0.2326545, and -0.2662623 against
			// -0.2662553. Its first offset flips Y, 0.0298 against -0.0300.
			Transform BipT15N1 = BipN3.GetChild(2);
			BipT15N1.localPosition = new Vector3(-0.1655495f, 0.02978038f, 0.1070667f);
			BipT15N1.localEulerAngles = new Vector3(334.2632f, 349.4266f, 304.3965f);
			
			Transform BipT14N1 = BipT15N1.GetChild(0);
			BipT14N1.localPosition = new Vector3(-0.1750712f, -2.463323e-06f, 1.977819e-06f);
			BipT14N1.localEulerAngles = new Vector3(9.457726f, 8.013103f, 297.4346f);
			
			Transform BipTN2 = BipT14N1.GetChild(0);
			BipTN2.localPosition = new Vector3(-0.2326526f, -1.472861e-06f, 1.010678e-06f);
			BipTN2.localEulerAngles = new Vector3(357.2422f, 13.57071f, 1.268515f);
			
			Transform BipTN3 = BipTN2.GetChild(0);
			BipTN3.localPosition = new Vector3(-0.2662623f, 2.042622e-07f, -1.247606e-06f);
			BipTN3.localEulerAngles = new Vector3(356.9653f, 7.611703f, 16.49162f);
			
			Transform BipT15N2 = BipTN3.GetChild(0);
			BipT15N2.localPosition = new Vector3(-0.08182499f, 0.01205545f, 0.02999251f);
			BipT15N2.localEulerAngles = new Vector3(354.9166f, 277.1076f, 273.4307f);
			
			Transform BipT15NN = BipT15N2.GetChild(0);
			BipT15NN.localPosition = new Vector3(-0.03700549f, -1.001401e-05f, 2.035061e-05f);
			BipT15NN.localEulerAngles = new Vector3(0.7351303f, 290.3995f, 0.2370078f);
	
			// Like BipT14, BipTN3 is read at indices 0 to 4, so it needs at least five children.
			Transform BipT14NL = BipTN3.GetChild(1);
			BipT14NL.localPosition = new Vector3(-0.08852644f, 0.008031678f, 0.007856305f);
			BipT14NL.localEulerAngles = new Vector3(355.8256f, 270.9578f, 281.1097f);
	
			Transform BipT14NLN = BipT14NL.GetChild(0);
			BipT14NLN.localPosition = new Vector3(-0.04329001f, 6.651953e-06f, -0.002619194f);
			BipT14NLN.localEulerAngles = new Vector3(358.9724f, 288.5858f, 10.0619f);
			
			Transform BipT14NR = BipTN3.GetChild(2);
			BipT14NR.localPosition = new Vector3(-0.08645898f, -0.01166777f, -0.03256619f);
			BipT14NR.localEulerAngles = new Vector3(338.6815f, 263.7647f, 285.1767f);
			
			Transform BipT14NRN = BipT14NR.GetChild(0);
			BipT14NRN.localPosition = new Vector3(-0.04022167f, 0.004407525f, 0.02282891f);
			BipT14NRN.localEulerAngles = new Vector3(358.3998f, 290.7699f, 14.12357f);
			
			Transform BipT14NP = BipTN3.GetChild(3);
			BipT14NP.localPosition = new Vector3(-0.08873318f, -0.00263077f, -0.01335771f);
			BipT14NP.localEulerAngles = new Vector3(356.9609f, 271.6132f, 280.5613f);
	
			Transform BipT14NPN = BipT14NP.GetChild(0);
			BipT14NPN.localPosition = new Vector3(-0.04804418f, 0.0006489291f, 0.003042469f);
			BipT14NPN.localEulerAngles = new Vector3(358.6139f, 290.4536f, 9.264711f);
	
			// This matches BupT14D's three-bone sub-chain with the Y sign flipped: 0.02342011
			// against -0.02341426.
			Transform BupT14ND = BipTN3.GetChild(4);
			BupT14ND.localPosition = new Vector3(-0.01543432f, 0.02342011f, 0.03158429f);
			BupT14ND.localEulerAngles = new Vector3(58.28619f, 352.3632f, 308.4471f);
	
			Transform BupT14NDN = BupT14ND.GetChild(0);
			BupT14NDN.localPosition = new Vector3(-0.03487879f, -8.139295e-06f, -7.025087e-07f);
			BupT14NDN.localEulerAngles = new Vector3(19.26558f, 274.7576f, 359.7955f);
						
			// This is the last bone written in the first layout; any children below BupT3NDN keep
			// their current transforms.
			Transform BupT3NDN = BupT14NDN.GetChild(0);
			BupT3NDN.localPosition = new Vector3(-0.02966979f, 2.682209e-07f, 5.960464e-08f);
			BupT3NDN.localEulerAngles = new Vector3(8.22444f, 9.602464f, 8.915686f);
	
		} else {
	
			// BIP001 HIPS VALUE FEMALE
			HipsBone.localPosition = new Vector3(0.0002195719f, 0.8068367f, 0.009219935f);
			// The hips sit higher here, at Y 0.8068 against 0.6837 in the first layout. No value
			// is shared between the branches, so editing one layout never affects the other.
			HipsBone.localEulerAngles = new Vector3(33.81908f, 201.2485f, 304.8061f);
	
			// Here child 0 of the hips is BipR1 and child 1 is BipL1, the reverse of the first
			// layout. This layout also needs at least three hips children.
			Transform BipR1 = HipsBone.GetChild(0);
			BipR1.localPosition = new Vector3(-0.04617392f, 0.0580133f, 0.01610139f);
			BipR1.localEulerAngles = new Vector3(294.9305f, 282.4078f, 311.4557f);
			
			Transform BipR2 = BipR1.GetChild(0);
			// Segment lengths differ from the first layout: -0.3833202 here against -0.3379579 for
			// the matching bone there. BipL2's -0.3833035 keeps this layout's two chains equal.
			BipR2.localPosition = new Vector3(-0.3833202f, 1.596711e-05f, 2.590556e-06f);
			BipR2.localEulerAngles = new Vector3(3.217591e-05f, 4.632967e-06f, 213.9596f);
			
			Transform BipR3 = BipR2.GetChild(0);
			BipR3.localPosition = new Vector3(-0.3565514f, -2.283427e-05f, -2.563478e-06f);
			BipR3.localEulerAngles = new Vector3(15.64911f, 4.103281f, 104.893f);
			
			Transform BipR4 = BipR3.GetChild(0);
			BipR4.localPosition = new Vector3(-0.156381f, 4.470348e-08f, -2.607703e-08f);
			BipR4.localEulerAngles = new Vector3(2.115698e-05f, 0.0001146657f, 35.01422f);
	
			Transform BipL1 = HipsBone.GetChild(1);
			BipL1.localPosition = new Vector3(-0.04579372f, -0.05798833f, 0.0158837f);
			BipL1.localEulerAngles = new Vector3(29.77567f, 275.2833f, 75.86187f);
			
			Transform BipL2 = BipL1.GetChild(0);
			BipL2.localPosition = new Vector3(-0.3833035f, 3.745416e-06f, 2.159745e-06f);
			BipL2.localEulerAngles = new Vector3(-3.263393e-05f, -1.794143e-05f, 82.4855f);
			
			Transform BipL3 = BipL2.GetChild(0);
			BipL3.localPosition = new Vector3(-0.3565639f, 1.419184e-05f, -1.338951e-05f);
			BipL3.localEulerAngles = new Vector3(325.1685f, 304.6014f, 322.4523f);
			
			Transform BipL4 = BipL3.GetChild(0);
			BipL4.localPosition = new Vector3(-0.156381f, -2.235174e-08f, 0);
			BipL4.localEulerAngles = new Vector3(-2.679947e-05f, 0.0001522082f, 324.9858f);
	
			Transform BipN1 = HipsBone.GetChild(2);
			BipN1.localPosition = new Vector3(-0.1239213f, -2.463084e-06f, 0.0419242f);
			BipN1.localEulerAngles = new Vector3(347.1366f, 313.8122f, 340.3149f);
	
			// BipN2 is read at indices 0, 1 and 2 below, and the whole subtree under child 0 is
			// finished before children 1 and 2.
			Transform BipN2 = BipN1.GetChild(0);
			BipN2.localPosition = new Vector3(-0.09622949f, -5.249527e-06f, 2.222956e-06f);
			BipN2.localEulerAngles = new Vector3(351.8609f, 347.3363f, 342.6711f);
			
			Transform BipN3 = BipN2.GetChild(0);
			BipN3.localPosition = new Vector3(-0.1364435f, 0.01916895f, -0.04889785f);
			BipN3.localEulerAngles = new Vector3(341.7908f, 179.6957f, 217.0707f);
	
			Transform BipR31 = BipN3.GetChild(0);
			BipR31.localPosition = new Vector3(-0.1103892f, -1.07251e-07f, 8.545319e-07f);
			BipR31.localEulerAngles = new Vector3(353.0388f, 27.4917f, 66.18925f);
	
			Transform BipR32 = BipR31.GetChild(0);
			BipR32.localPosition = new Vector3(-0.2226823f, 8.603062e-07f, 6.502112e-07f);
			BipR32.localEulerAngles = new Vector3(357.9373f, 14.28703f, 357.7825f);
	
			// BipR33 fans into five sub-chains at indices 0 to 4. The first four are three bones
			// deep; the fifth is four deep, through Feather24, Feather32, FeatherT24 and RsTip25.
			Transform BipR33 = BipR32.GetChild(0);
			BipR33.localPosition = new Vector3(-0.2211885f, 1.225317e-05f, -1.657507e-05f);
			BipR33.localEulerAngles = new Vector3(319.5367f, 358.5052f, 329.2402f);
	
			Transform Feather2 = BipR33.GetChild(0);
			Feather2.localPosition = new Vector3(-0.06335323f, -0.01604061f, 0.01099638f);
			Feather2.localEulerAngles = new Vector3(298.7348f, 303.7405f, 56.33126f);
	
			Transform FeatherT2 = Feather2.GetChild(0);
			FeatherT2.localPosition = new Vector3(-0.0337525f, 1.016167e-07f, 1.842765e-06f);
			FeatherT2.localEulerAngles = new Vector3(358.3105f, 310.2264f, 1.008703f);
	
			Transform RsTip21 = FeatherT2.GetChild(0);
			RsTip21.localPosition = new Vector3(-0.03387171f, -4.097819e-08f, -1.788139e-07f);
			RsTip21.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
	
			Transform Feather21 = BipR33.GetChild(1);
			Feather21.localPosition = new Vector3(-0.06223024f, -0.01059311f, -0.00433221f);
			Feather21.localEulerAngles = new Vector3(295.1674f, 308.3289f, 46.00388f);
	
			Transform FeatherT21 = Feather21.GetChild(0);
			FeatherT21.localPosition = new Vector3(-0.03777979f, -4.712163e-06f, -4.548684e-06f);
			FeatherT21.localEulerAngles = new Vector3(359.2746f, 296.6884f, 2.01312f);
	
			Transform RsTip22 = FeatherT21.GetChild(0);
			RsTip22.localPosition = new Vector3(-0.03506222f, -2.980232e-08f, 0);
			RsTip22.localEulerAngles = new Vector3(0.357398f, 4.060235f, 358.8235f);
	
			Transform Feather22 = BipR33.GetChild(2);
			Feather22.localPosition = new Vector3(-0.05092695f, -0.006864145f, -0.03372962f);
			Feather22.localEulerAngles = new Vector3(302.8068f, 293.2752f, 55.41954f);
	
			Transform FeatherT22 = Feather22.GetChild(0);
			FeatherT22.localPosition = new Vector3(-0.03313619f, -3.120576e-06f, 5.671716e-07f);
			FeatherT22.localEulerAngles = new Vector3(0.631093f, 315.9641f, 4.662193f);
	
			Transform RsTip23 = FeatherT22.GetChild(0);
			RsTip23.localPosition = new Vector3(-0.02251947f, -1.490116e-08f, 1.192093e-07f);
			RsTip23.localEulerAngles = new Vector3(0.9155123f, 346.9229f, 357.6108f);
	
			Transform Feather23 = BipR33.GetChild(3);
			Feather23.localPosition = new Vector3(-0.05901698f, -0.006700313f, -0.01887968f);
			Feather23.localEulerAngles = new Vector3(296.2742f, 274.551f, 77.12183f);
	
			Transform FeatherT23 = Feather23.GetChild(0);
			FeatherT23.localPosition = new Vector3(-0.03797242f, -3.86609e-06f, -1.559816e-06f);
			FeatherT23.localEulerAngles = new Vector3(358.2805f, 292.5334f, 1.179184f);
	
			Transform RsTip24 = FeatherT23.GetChild(0);
			RsTip24.localPosition = new Vector3(-0.03089359f, -3.72529e-08f, 0);
			RsTip24.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
	
			Transform Feather24 = BipR33.GetChild(4);
			Feather24.localPosition = new Vector3(-0.01306971f, -0.01869148f, 0.01609116f);
			Feather24.localEulerAngles = new Vector3(346.6541f, 12.32284f, 32.60168f);
	
			Transform Feather32 = Feather24.GetChild(0);
			Feather32.localPosition = new Vector3(-0.02578554f, 0, 1.192093e-07f);
			Feather32.localEulerAngles = new Vector3(6.467418f, 346.0081f, 352.3538f);
	
			Transform FeatherT24 = Feather32.GetChild(0);
			FeatherT24.localPosition = new Vector3(-0.02632692f, 0, -1.937151e-07f);
			FeatherT24.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
	
				// The deeper indentation from here on is layout only. These statements run in
				// plain sequence like their neighbours and are not inside any extra block.
				Transform RsTip25 = FeatherT24.GetChild(0);
				RsTip25.localPosition = new Vector3(-0.02559683f, -2.384186e-07f, -1.937151e-07f);
				RsTip25.localEulerAngles = new Vector3(0.0001626234f, 0.8346766f, 9.049998e-05f);
	
	
				// Control returns up to BipN2 for child 1, which starts a separate branch ending
				// at Feather3_1.
				Transform Feather3_2 = BipN2.GetChild(1);
				Feather3_2.localPosition = new Vector3(-0.2268099f, 0, 0);
				Feather3_2.localEulerAngles = new Vector3(359.8f, 347.7609f, 359.3335f);
	
			Transform Feather3_1 = Feather3_2.GetChild(0);
			Feather3_1.localPosition = new Vector3(-0.06577611f, -9.313226e-10f, 0);
			Feather3_1.localEulerAngles = new Vector3(0.1665972f, 1.745714f, 0.579699f);
	
				// Feather3_1 is read at indices 0 to 10, each set once with no further descent.
				// Children 0 and 1 have near-opposite Y offsets, 0.0784 and -0.0790, and X angles
				// of 270 and 90.
				Transform REStip11Nub = Feather3_1.GetChild(0);
				REStip11Nub.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
				REStip11Nub.localEulerAngles = new Vector3(270f, 275.303f, 0);
	
				Transform REStip1_1Nub = Feather3_1.GetChild(1);
				REStip1_1Nub.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
				REStip1_1Nub.localEulerAngles = new Vector3(90f, 275.303f, 0);
	
				Transform Feather_31Nub = Feather3_1.GetChild(2);
				Feather_31Nub.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
				Feather_31Nub.localEulerAngles = new Vector3(289.8464f, 5.438489f, 269.8558f);
	
				Transform Feather_32Nub = Feather3_1.GetChild(3);
				Feather_32Nub.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
				Feather_32Nub.localEulerAngles = new Vector3(69.84629f, 5.169576f, 89.85798f);
	
				Transform REStip11Nub2 = Feather3_1.GetChild(4);
				REStip11Nub2.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
				REStip11Nub2.localEulerAngles = new Vector3(90f, 273.0414f, 0);
	
				Transform REStip1_1Nub2 = Feather3_1.GetChild(5);
				REStip1_1Nub2.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
				REStip1_1Nub2.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);
	
				Transform REStip11Nub3 = Feather3_1.GetChild(6);
				REStip11Nub3.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
				REStip11Nub3.localEulerAngles = new Vector3(82.52908f, 32.81571f, 89.10799f);
	
				Transform REStip1_1Nub3 = Feather3_1.GetChild(7);
				REStip1_1Nub3.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
				REStip1_1Nub3.localEulerAngles = new Vector3(90f, 273.0414f, 0);
	
				Transform Feather_3Nub = Feather3_1.GetChild(8);
				Feather_3Nub.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
				Feather_3Nub.localEulerAngles = new Vector3(90f, 250.5502f, 0);
	
				Transform REStip11Nub4 = Feather3_1.GetChild(9);
				REStip11Nub4.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
				REStip11Nub4.localEulerAngles = new Vector3(270f, 275.303f, 0);
	
				Transform REStip1_1Nub4 = Feather3_1.GetChild(10);
				REStip1_1Nub4.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
				REStip1_1Nub4.localEulerAngles = new Vector3(90f, 275.303f, 0);
	
			// Child 2 of BipN2 mirrors the BipN3 chain. Its offset flips Y, -0.0188 against
			// 0.0192, and the segment lengths match that chain: -0.1103908 against -0.1103892,
			// -0.2226838 against -0.2226823, and -0.221146 against -0.2211885.
			Transform Feather2_4 = BipN2.GetChild(2);
			Feather2_4.localPosition = new Vector3(-0.1365459f, -0.01876429f, -0.04880058f);
			Feather2_4.localEulerAngles = new Vector3(33.94234f, 194.0836f, 128.095f);
	
			Transform Feather3_3 = Feather2_4.GetChild(0);
			Feather3_3.localPosition = new Vector3(-0.1103908f, 7.174644e-07f, 8.693242e-06f);
			Feather3_3.localEulerAngles = new Vector3(31.36606f, 21.64017f, 308.8889f);
	
			Transform Feather4_3 = Feather3_3.GetChild(0);
			Feather4_3.localPosition = new Vector3(-0.2226838f, -1.233765e-06f, 1.64372e-06f);
			Feather4_3.localEulerAngles = new Vector3(8.103851f, 45.82164f, 14.89147f);
	
			Transform Feather5_3 = Feather4_3.GetChild(0);
			Feather5_3.localPosition = new Vector3(-0.221146f, -2.431888e-06f, -2.539679e-06f);
			Feather5_3.localEulerAngles = new Vector3(25.90692f, 14.46047f, 38.53795f);
	
			// Like BipR33, Feather5_3 fans into five sub-chains at indices 0 to 4, with Y offsets
			// of the opposite sign, for example 0.01527917 here against -0.01604061 on Feather2.
			Transform Feather6_2 = Feather5_3.GetChild(0);
			Feather6_2.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			Feather6_2.localEulerAngles = new Vector3(67.00133f, 314.1064f, 313.0126f);
	
			Transform FeatherT4 = Feather6_2.GetChild(0);
			FeatherT4.localPosition = new Vector3(-0.03372908f, 0, 0);
			FeatherT4.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
	
				Transform RS4STip1Nub = FeatherT4.GetChild(0);
				RS4STip1Nub.localPosition = new Vector3(-0.03387165f, 2.235174e-08f, 0);
				RS4STip1Nub.localEulerAngles = new Vector3(-0.005117921f, 1.351401f, 0.0431989f);
	
			Transform Feather3_21 = Feather5_3.GetChild(1);
			Feather3_21.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			Feather3_21.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
	
			Transform Feather3_3_ = Feather3_21.GetChild(0);
			Feather3_3_.localPosition = new Vector3(-0.0377475f, 7.450581e-09f, 0);
			Feather3_3_.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
	
			Transform FeatherT3_31 = Feather3_3_.GetChild(0);
			FeatherT3_31.localPosition = new Vector3(-0.03506213f, 2.235174e-08f, 0);
			FeatherT3_31.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
	
			Transform Feather3_32 = Feather5_3.GetChild(2);
			Feather3_32.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			Feather3_32.localEulerAngles = new Vector3(65.52494f, 308.4178f, 317.9229f);
	
			Transform Feather3_2_1 = Feather3_32.GetChild(0);
			Feather3_2_1.localPosition = new Vector3(-0.03311786f, 1.490116e-08f, 0);
			Feather3_2_1.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
	
			Transform FeatherT3_2 = Feather3_2_1.GetChild(0);
			FeatherT3_2.localPosition = new Vector3(-0.02251944f, 7.450581e-09f, 0);
			FeatherT3_2.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
	
			Transform Feather3_31 = Feather5_3.GetChild(3);
			Feather3_31.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			Feather3_31.localEulerAngles = new Vector3(72.28222f, 281.0445f, 288.9167f);
	
			Transform Feather5_2 = Feather3_31.GetChild(0);
			Feather5_2.localPosition = new Vector3(-0.03794661f, 0, 0);
			Feather5_2.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
	
			Transform FeatherT3_1 = Feather5_2.GetChild(0);
			FeatherT3_1.localPosition = new Vector3(-0.03089374f, 1.490116e-08f, 0);
			FeatherT3_1.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
	
			// This fifth sub-chain is four bones deep, matching the Feather24 chain, and it
			// mirrors that chain's first Y offset: 0.0179 against -0.0187.
			Transform Feather3_32_1 = Feather5_3.GetChild(4);
			Feather3_32_1.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			Feather3_32_1.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
	
			Transform Feather4_1 = Feather3_32_1.GetChild(0);
			Feather4_1.localPosition = new Vector3(-0.02578545f, 0, -2.980232e-08f);
			Feather4_1.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
	
			Transform Feathertip1_1 = Feather4_1.GetChild(0);
			Feathertip1_1.localPosition = new Vector3(-0.02632698f, -1.192093e-07f, 1.490116e-08f);
			Feathertip1_1.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
	
			Transform Feather5Tip1_1 = Feathertip1_1.GetChild(0);
			// This is the last write in the second layout; Apply then returns without changing
			// anything but these transforms.
			Feather5Tip1_1.localPosition = new Vector3(-0.02559677f, 2.384186e-07f, -3.129244e-07f);
			Feather5Tip1_1.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951887e-05f);
			
		}
	}
}

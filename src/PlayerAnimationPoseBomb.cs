/*
 * Poses a fixed skeleton by writing hard-coded local positions and Euler angles into a chain of
 * transforms reached from a given hips transform. Apply picks one of two tables by whether the
 * hips transform's name starts with "Male". It then walks the hierarchy purely by child index,
 * fetching each bone from a parent it has already posed and overwriting that bone's localPosition
 * and localEulerAngles. No state is kept between calls and scale is never written, so calling
 * Apply again on the same hierarchy writes the same values. The only contract with the scene is
 * the hierarchy's shape: each branch expects specific child counts and sibling order beneath the
 * hips.
 */
using UnityEngine;

/// <summary>
/// The class declares no fields, so every instance behaves the same and Apply's result depends only
/// on the transforms passed in and their current child order.
/// </summary>
public class PlayerAnimationPoseBomb : PlayerAnimationPoseBase 
{


	/// <summary>
	/// HipsBone must be non-null, since a null one fails on the name read before anything is
	/// written. GetChild throws when its index is past the parent's child count. Because writes
	/// happen as the walk proceeds, such a failure leaves the bones visited so far already posed
	/// and the rest untouched. Bones are matched only by position among siblings, so reordering
	/// children sends these values to different bones without raising any error.
	/// </summary>
	public override void Apply(Transform HipsBone){
		// The test is a case-sensitive prefix check on the transform name. "Male" or "MaleHips"
		// take this branch, while "male", "Female" or an empty name fall through to the else
		// table.
		if(HipsBone.name.StartsWith("Male")){
			// Values are relative to the parent of HipsBone, and the two tables differ from the
			// first write: y is 0.4592679 here but 0.2648374 in the else branch. The tables
			// therefore cannot be swapped between hierarchies.
			HipsBone.localPosition = new Vector3(0.0001163483f,0.4592679f,-0.1624415f);
			// With x and y both zero this is a single 270-degree turn about z, the same
			// orientation as -90. Reading localEulerAngles back may return either form, because
			// Unity stores the rotation as a quaternion.
			HipsBone.localEulerAngles = new Vector3(0.0f,0.0f,270f);
			// Index 0 under the hips must be the first link of this chain. Indices 1 and 2 are
			// fetched further down, so the hips needs at least three children for this branch to
			// finish.
			Transform _b_001_Tail = HipsBone.GetChild(0);
			// Each localPosition is measured in the parent's frame, so posing the parent first
			// does not change the child's stored local values. The parent-then-child order exists
			// only because each bone is fetched from the one before it.
			_b_001_Tail.localPosition = new Vector3(-0.02763634f,-0.1219051f,-0.1034642f);
			_b_001_Tail.localEulerAngles = new Vector3(65.98643f,197.0588f,78.0623f);
			Transform _b_002_Tail = _b_001_Tail.GetChild(0);
			// The chain spacing shows in x: this link sits at -0.4532624 from its parent, and the
			// next two at -0.3371378 and -0.1731402 from theirs. Only small y and z corrections
			// accompany these.
			_b_002_Tail.localPosition = new Vector3(-0.4532624f,-0.06638877f,-0.06617872f);
			_b_002_Tail.localEulerAngles = new Vector3(21.09026f,355.8482f,258.5989f);
			Transform _b_003_Tail = _b_002_Tail.GetChild(0);
			_b_003_Tail.localPosition = new Vector3(-0.3371378f,-0.01235115f,0.03348561f);
			_b_003_Tail.localEulerAngles = new Vector3(6.769733f,334.6779f,102.0173f);
			Transform _b_004_Tail = _b_003_Tail.GetChild(0);
			// Components such as -1.374632e-06 and 4.470348e-08 are effectively zero, keeping this
			// last link on its parent's x axis.
			_b_004_Tail.localPosition = new Vector3(-0.1731402f,-1.374632e-06f,4.470348e-08f);
			_b_004_Tail.localEulerAngles = new Vector3(5.926318e-05f,0.0f,24.36621f);
			// The second child of the hips starts a four-link chain built like the first, with
			// each link fetched as child 0 of the previous one.
			Transform _b_001_StabL = HipsBone.GetChild(1);
			_b_001_StabL.localPosition = new Vector3(-0.0135522f,0.05392412f,-0.03608108f);
			_b_001_StabL.localEulerAngles = new Vector3(297.9494f,197.4603f,284.3966f);
			Transform _b_002_StabL = _b_001_StabL.GetChild(0);
			_b_002_StabL.localPosition = new Vector3(-0.4247527f,0.06661678f,-0.06071059f);
			_b_002_StabL.localEulerAngles = new Vector3(342.1126f,356.7766f,106.3335f);
			Transform _b_003_StabL = _b_002_StabL.GetChild(0);
			_b_003_StabL.localPosition = new Vector3(-0.3366685f,0.00242742f,0.002016369f);
			_b_003_StabL.localEulerAngles = new Vector3(350.9696f,339.7307f,250.5099f);
			Transform _b_004_StabL = _b_003_StabL.GetChild(0);
			_b_004_StabL.localPosition = new Vector3(-0.1731415f,2.367454e-08f,1.256837e-07f);
			_b_004_StabL.localEulerAngles = new Vector3(0.7072296f,359.6905f,333.8479f);
			// The third child of the hips begins the longest chain. Its third link,
			// _b_003_LegUp_LCopy, is a branching point whose children 0, 1 and 2 are all posed
			// below, so it needs at least three children.
			Transform _b_001_LegUp_LCopy = HipsBone.GetChild(2);
			_b_001_LegUp_LCopy.localPosition = new Vector3(-0.06965471f,-0.0145035f,-0.1194938f);
			_b_001_LegUp_LCopy.localEulerAngles = new Vector3(3.640737f,31.25931f,359.2206f);
			Transform _b_002_LegUp_LCopy = _b_001_LegUp_LCopy.GetChild(0);
			_b_002_LegUp_LCopy.localPosition = new Vector3(-0.1175701f,-0.0007241292f,-0.01353798f);
			_b_002_LegUp_LCopy.localEulerAngles = new Vector3(359.9263f,6.11669f,359.5558f);
			Transform _b_003_LegUp_LCopy = _b_002_LegUp_LCopy.GetChild(0);
			_b_003_LegUp_LCopy.localPosition = new Vector3(-0.13765f,-0.001438243f,-0.01747596f);
			_b_003_LegUp_LCopy.localEulerAngles = new Vector3(359.8882f,11.89828f,359.1555f);
			Transform _b_004_LegLow_LCopy = _b_003_LegUp_LCopy.GetChild(0);
			_b_004_LegLow_LCopy.localPosition = new Vector3(-0.1976854f,-0.03055244f,0.1061026f);
			_b_004_LegLow_LCopy.localEulerAngles = new Vector3(26.47316f,329.8514f,72.3006f);
			Transform _b_005_LegLow_LCopy = _b_004_LegLow_LCopy.GetChild(0);
			_b_005_LegLow_LCopy.localPosition = new Vector3(-0.1690089f,0.003721609f,0.0486539f);
			_b_005_LegLow_LCopy.localEulerAngles = new Vector3(13.65632f,29.17145f,60.14903f);
			Transform _b_006_LegLow_LCopy = _b_005_LegLow_LCopy.GetChild(0);
			_b_006_LegLow_LCopy.localPosition = new Vector3(-0.2090088f,0.003687689f,-0.03085312f);
			_b_006_LegLow_LCopy.localEulerAngles = new Vector3(359.9843f,85.77341f,26.40867f);
			Transform _b_007_LegLow_LCopy = _b_006_LegLow_LCopy.GetChild(0);
			_b_007_LegLow_LCopy.localPosition = new Vector3(-0.2662444f,0.0f,-1.192093e-07f);
			_b_007_LegLow_LCopy.localEulerAngles = new Vector3(358.4114f,352.1895f,349.7687f);
			// _b_007_LegLow_LCopy is another branching point. Child 0 leads to _b_008_FootIK_LCopy
			// and its own child, and children 1 through 4 each start a short chain, so this bone
			// needs at least five children.
			Transform _b_008_FootIK_LCopy = _b_007_LegLow_LCopy.GetChild(0);
			_b_008_FootIK_LCopy.localPosition = new Vector3(-0.08471072f,-0.02391786f,0.02806462f);
			// An angle such as 349.7911 equals -10.2089 degrees. Unity accepts either range when
			// writing, so values above 180 do not need converting.
			_b_008_FootIK_LCopy.localEulerAngles = new Vector3(349.7911f,254.5461f,112.0302f);
			Transform _b_009_FootCensor_LCopy = _b_008_FootIK_LCopy.GetChild(0);
			_b_009_FootCensor_LCopy.localPosition = new Vector3(-0.04285496f,0.002915735f,0.008796427f);
			_b_009_FootCensor_LCopy.localEulerAngles = new Vector3(344.2168f,244.2109f,34.11692f);
			// Indices 1 to 4 below are siblings of _b_008_FootIK_LCopy. The digits in the variable
			// names (001, 029, 037, 047) do not follow the indices, so index alone decides which
			// bone receives which values.
			Transform _b_8_Toes_L_001Copy = _b_007_LegLow_LCopy.GetChild(1);
			_b_8_Toes_L_001Copy.localPosition = new Vector3(-0.08308464f,-0.0290655f,0.005214478f);
			_b_8_Toes_L_001Copy.localEulerAngles = new Vector3(351.6835f,248.5672f,105.8112f);
			Transform _b_8_Toes_L_002Copy = _b_8_Toes_L_001Copy.GetChild(0);
			_b_8_Toes_L_002Copy.localPosition = new Vector3(-0.03625961f,-0.000742438f,-0.007951898f);
			_b_8_Toes_L_002Copy.localEulerAngles = new Vector3(342.665f,241.2777f,20.10331f);
			Transform _b_8_Toes_L_029Copy = _b_007_LegLow_LCopy.GetChild(2);
			_b_8_Toes_L_029Copy.localPosition = new Vector3(-0.06298643f,-0.03060332f,-0.03503861f);
			_b_8_Toes_L_029Copy.localEulerAngles = new Vector3(354.3758f,246.5838f,103.232f);
			Transform _b_8_Toes_L_005Copy = _b_8_Toes_L_029Copy.GetChild(0);
			_b_8_Toes_L_005Copy.localPosition = new Vector3(-0.02832153f,-0.002267274f,0.006419972f);
			_b_8_Toes_L_005Copy.localEulerAngles = new Vector3(341.3282f,243.1407f,14.17582f);
			Transform _b_8_Toes_L_037Copy = _b_007_LegLow_LCopy.GetChild(3);
			_b_8_Toes_L_037Copy.localPosition = new Vector3(-0.07358285f,-0.02933358f,-0.01654503f);
			_b_8_Toes_L_037Copy.localEulerAngles = new Vector3(350.3751f,248.6378f,106.3073f);
			Transform _b_8_Toes_L_006Copy = _b_8_Toes_L_037Copy.GetChild(0);
			_b_8_Toes_L_006Copy.localPosition = new Vector3(-0.03383519f,-0.002568212f,-0.009603338f);
			_b_8_Toes_L_006Copy.localEulerAngles = new Vector3(341.7238f,243.1784f,20.22658f);
			// Only this chain from _b_007_LegLow_LCopy goes three links deep (047, 048, 049); the
			// other three toe chains stop at two.
			Transform _b_8_Toes_L_047Copy = _b_007_LegLow_LCopy.GetChild(4);
			_b_8_Toes_L_047Copy.localPosition = new Vector3(-0.0499294f,0.03364204f,0.02358762f);
			_b_8_Toes_L_047Copy.localEulerAngles = new Vector3(338.0307f,278.0807f,140.5016f);
			Transform _b_8_Toes_L_048Copy = _b_8_Toes_L_047Copy.GetChild(0);
			_b_8_Toes_L_048Copy.localPosition = new Vector3(-0.03487182f,1.490116e-07f,0f);
			_b_8_Toes_L_048Copy.localEulerAngles = new Vector3(356.8419f,356.2955f,340.9843f);
			Transform _b_8_Toes_L_049Copy = _b_8_Toes_L_048Copy.GetChild(0);
			_b_8_Toes_L_049Copy.localPosition = new Vector3(-0.02966973f,-3.278255e-07f,1.788139e-07f);
			_b_8_Toes_L_049Copy.localEulerAngles = new Vector3(351.7755f,9.6025f,351.0843f);
			// Back at _b_003_LegUp_LCopy, child 1 starts a two-link chain whose end bone carries
			// eleven children, posed below.
			Transform _b_005_Thigh_L_001 = _b_003_LegUp_LCopy.GetChild(1);
			_b_005_Thigh_L_001.localPosition = new Vector3(-0.2865677f,2.948223e-07f,0.02992113f);
			// -8.648647e-05 and -4.07111e-13 are negative near-zero angles, which Unity accepts as
			// input. In effect this rotation is only the 353.6558-degree turn about y.
			_b_005_Thigh_L_001.localEulerAngles = new Vector3(-8.648647e-05f,353.6558f,-4.07111e-13f);
			Transform _b_006_Thigh_L_001 = _b_005_Thigh_L_001.GetChild(0);
			_b_006_Thigh_L_001.localPosition = new Vector3(-0.105352f,1.455192e-11f,0f);
			_b_006_Thigh_L_001.localEulerAngles = new Vector3(-8.206211e-05f,356.7297f,4.07111e-13f);
			// All eleven children at indices 0 to 10 are required. The variable names skip 004 but
			// the indices run without a gap, so index 4 is the one held in _ExhaustUnits005.
			Transform _ExhaustUnits = _b_006_Thigh_L_001.GetChild(0);
			_ExhaustUnits.localPosition = new Vector3(-0.051983f,-0.06288889f,0.1294011f);
			_ExhaustUnits.localEulerAngles = new Vector3(74.99984f,173.2736f,90.00023f);
			Transform _ExhaustUnits001 = _b_006_Thigh_L_001.GetChild(1);
			_ExhaustUnits001.localPosition = new Vector3(-0.05198312f,0.06311112f,0.1294015f);
			_ExhaustUnits001.localEulerAngles = new Vector3(284.9998f,173.2734f,270f);
			Transform _ExhaustUnits002 = _b_006_Thigh_L_001.GetChild(2);
			_ExhaustUnits002.localPosition = new Vector3(-0.1233443f,-0.0656805f,0.1244268f);
			_ExhaustUnits002.localEulerAngles = new Vector3(74.99984f,173.2736f,90.00023f);
			Transform _ExhaustUnits003 = _b_006_Thigh_L_001.GetChild(3);
			_ExhaustUnits003.localPosition = new Vector3(-0.1233445f,0.0659027f,0.1244272f);
			_ExhaustUnits003.localEulerAngles = new Vector3(284.9998f,173.2734f,270f);
			// Indices 4 and 5 receive the same position and differ only in the y angle (85.20929
			// versus 64.9615). Indices 6 and 7 repeat that pattern at y position 0.0536589, the
			// mirror of -0.05317605.
			Transform _ExhaustUnits005 = _b_006_Thigh_L_001.GetChild(4);
			_ExhaustUnits005.localPosition = new Vector3(-0.08440065f,-0.05317605f,0.08694199f);
			_ExhaustUnits005.localEulerAngles = new Vector3(270f,85.20929f,0f);
			Transform _ExhaustUnits006 = _b_006_Thigh_L_001.GetChild(5);
			_ExhaustUnits006.localPosition = new Vector3(-0.08440065f,-0.05317605f,0.08694199f);
			_ExhaustUnits006.localEulerAngles = new Vector3(270f,64.9615f,0f);
			Transform _ExhaustUnits007 = _b_006_Thigh_L_001.GetChild(6);
			_ExhaustUnits007.localPosition = new Vector3(-0.08440077f,0.0536589f,0.08694223f);
			_ExhaustUnits007.localEulerAngles = new Vector3(270f,64.9615f,0f);
			Transform _ExhaustUnits008 = _b_006_Thigh_L_001.GetChild(7);
			_ExhaustUnits008.localPosition = new Vector3(-0.08440077f,0.0536589f,0.08694223f);
			_ExhaustUnits008.localEulerAngles = new Vector3(270f,85.20929f,0f);
			Transform _ExhaustUnits009 = _b_006_Thigh_L_001.GetChild(8);
			_ExhaustUnits009.localPosition = new Vector3(-0.01908016f,-0.00011646f,0.03513908f);
			_ExhaustUnits009.localEulerAngles = new Vector3(270f,110.0304f,0f);
			Transform _ExhaustUnits010 = _b_006_Thigh_L_001.GetChild(9);
			_ExhaustUnits010.localPosition = new Vector3(-0.009841084f,-0.05202982f,0.1304652f);
			_ExhaustUnits010.localEulerAngles = new Vector3(79.99979f,173.2735f,90.00014f);
			Transform _ExhaustUnits011 = _b_006_Thigh_L_001.GetChild(10);
			_ExhaustUnits011.localPosition = new Vector3(-0.009841084f,0.05225205f,0.1304656f);
			_ExhaustUnits011.localEulerAngles = new Vector3(279.9998f,173.2734f,270f);
			// Child 2 of _b_003_LegUp_LCopy starts the deepest chain in this branch. It runs
			// through _b_6_BoomBase and _b_7_Weapon to _b_8_Tip, which itself needs five children,
			// indices 0 to 4.
			Transform _b_005_BoomLL = _b_003_LegUp_LCopy.GetChild(2);
			_b_005_BoomLL.localPosition = new Vector3(-0.1655487f,0.02978026f,0.1070657f);
			_b_005_BoomLL.localEulerAngles = new Vector3(334.2632f,349.4266f,288.8942f);
			Transform _b_6_BoomBase = _b_005_BoomLL.GetChild(0);
			_b_6_BoomBase.localPosition = new Vector3(-0.1750684f,-3.576279e-07f,-1.490116e-08f);
			_b_6_BoomBase.localEulerAngles = new Vector3(0.5102108f,24.65324f,298.8949f);
			Transform _b_7_Weapon = _b_6_BoomBase.GetChild(0);
			_b_7_Weapon.localPosition = new Vector3(-0.2169112f,-0.0299884f,-0.01750253f);
			_b_7_Weapon.localEulerAngles = new Vector3(55.41535f,46.36594f,317.4255f);
			Transform _b_8_Tip = _b_7_Weapon.GetChild(0);
			_b_8_Tip.localPosition = new Vector3(-0.2662443f,0f,1.043081e-07f);
			_b_8_Tip.localEulerAngles = new Vector3(1.588633f,352.1895f,10.23131f);
			// Under _b_8_Tip, children 0 to 3 each start a two-link chain and child 4 a three-link
			// chain. Every fetch relies on the one above it having succeeded.
			Transform _b_9_Effect = _b_8_Tip.GetChild(0);
			_b_9_Effect.localPosition = new Vector3(-0.1270363f,0.01157072f,0.01565193f);
			_b_9_Effect.localEulerAngles = new Vector3(321.105f,243.2026f,259.334f);
			Transform _b_8_Casing = _b_9_Effect.GetChild(0);
			_b_8_Casing.localPosition = new Vector3(-0.03972635f,-0.001038115f,0.004786303f);
			_b_8_Casing.localEulerAngles = new Vector3(16.65071f,315.6988f,355.0702f);
			Transform _b_010_HandPoint = _b_8_Tip.GetChild(1);
			_b_010_HandPoint.localPosition = new Vector3(-0.118304f,0.01482854f,-0.005899343f);
			_b_010_HandPoint.localEulerAngles = new Vector3(320.7365f,235.2315f,271.546f);
			Transform _Nipple = _b_010_HandPoint.GetChild(0);
			_Nipple.localPosition = new Vector3(-0.04188805f,-0.0009643021f,-0.003892835f);
			_Nipple.localEulerAngles = new Vector3(13.97221f,312.7287f,0.1466407f);
			// _Screw000 here is child 2 of _b_8_Tip, while the else branch uses the same variable
			// name for child 3 of its tip bone. Matching names across the branches do not mean
			// matching indices.
			Transform _Screw000 = _b_8_Tip.GetChild(2);
			_Screw000.localPosition = new Vector3(-0.09757756f,0.002526545f,-0.04391865f);
			_Screw000.localEulerAngles = new Vector3(318.8139f,231.6615f,276.6723f);
			Transform _Screw000_001 = _Screw000.GetChild(0);
			_Screw000_001.localPosition = new Vector3(-0.0294676f,0.001711825f,0.0006810499f);
			_Screw000_001.localEulerAngles = new Vector3(13.06951f,314.3643f,2.547817f);
			Transform _Screw000_002 = _b_8_Tip.GetChild(3);
			_Screw000_002.localPosition = new Vector3(-0.1083949f,0.008860949f,-0.02663231f);
			_Screw000_002.localEulerAngles = new Vector3(321.966f,235.8115f,270.6767f);
			Transform _Screw000_002_001 = _Screw000_002.GetChild(0);
			_Screw000_002_001.localPosition = new Vector3(-0.04255497f,-0.0002200085f,-0.006071318f);
			_Screw000_002_001.localEulerAngles = new Vector3(14.17173f,314.8185f,0.4990322f);
			// The last child of _b_8_Tip, index 4, starts an exhaust chain that is three links
			// long here but four in the else branch.
			Transform _Exhaust_L001 = _b_8_Tip.GetChild(4);
			_Exhaust_L001.localPosition = new Vector3(-0.01540938f,0.02341378f,0.03159124f);
			_Exhaust_L001.localEulerAngles = new Vector3(60.91216f,356.7688f,312.2485f);
			Transform _Exhaust_L002 = _Exhaust_L001.GetChild(0);
			_Exhaust_L002.localPosition = new Vector3(-0.03487167f,0f,5.960464e-08f);
			_Exhaust_L002.localEulerAngles = new Vector3(3.158022f,356.2955f,19.01573f);
			Transform _Exhaust_L003 = _Exhaust_L002.GetChild(0);
			_Exhaust_L003.localPosition = new Vector3(-0.02966979f,2.682209e-07f,5.960464e-08f);
			// Every other transform under the hips keeps its values; only bones reached by the
			// walk above are written.
			_Exhaust_L003.localEulerAngles = new Vector3(8.224441f,9.602464f,8.915687f);

		}else{
			// This fallback table runs for any hips whose name does not start with "Male". Its
			// hierarchy differs from the first branch in depth, so the index paths of the two
			// branches cannot be exchanged.
			HipsBone.localPosition = new Vector3(0.001047898f,0.2648374f,-0.1164058f);
			// This orientation combines turns on all three axes (27.65789, 180.0089, 269.7867),
			// unlike the first branch's single z turn.
			HipsBone.localEulerAngles = new Vector3(27.65789f,180.0089f,269.7867f);
			// The first two children are fetched at the same indices as in the first branch. The
			// _001 suffixes exist only in the local variable names and have no effect on which
			// bone is found.
			Transform _b_001_Tail_001 = HipsBone.GetChild(0);
			_b_001_Tail_001.localPosition = new Vector3(-0.04617354f,0.05801097f,0.01610399f);
			_b_001_Tail_001.localEulerAngles = new Vector3(302.6545f,323.3116f,286.5419f);
			Transform _b_002_Tail_001 = _b_001_Tail_001.GetChild(0);
			_b_002_Tail_001.localPosition = new Vector3(-0.3834214f,2.490745e-05f,1.481068e-05f);
			_b_002_Tail_001.localEulerAngles = new Vector3(2.585754f,313.5097f,225.8057f);
			Transform _b_003_Tail_001 = _b_002_Tail_001.GetChild(0);
			_b_003_Tail_001.localPosition = new Vector3(-0.356579f,-6.121941e-05f,2.874407e-05f);
			_b_003_Tail_001.localEulerAngles = new Vector3(347.3657f,325.261f,104.0292f);
			Transform _b_004_Tail_001 = _b_003_Tail_001.GetChild(0);
			_b_004_Tail_001.localPosition = new Vector3(-0.156381f,4.470348e-08f,-2.607703e-08f);
			// The near-zero x and y angles (2.115696e-05, 0.0001146657) leave this end link turned
			// only about z, by 35.01422 degrees.
			_b_004_Tail_001.localEulerAngles = new Vector3(2.115696e-05f,0.0001146657f,35.01422f);
			Transform _b_001_StabL_001 = HipsBone.GetChild(1);
			_b_001_StabL_001.localPosition = new Vector3(-0.04579124f,-0.05798975f,0.01588403f);
			_b_001_StabL_001.localEulerAngles = new Vector3(57.01682f,311.6643f,59.0988f);
			Transform _b_002_StabL_001 = _b_001_StabL_001.GetChild(0);
			_b_002_StabL_001.localPosition = new Vector3(-0.3833244f,-1.261637e-05f,3.120123e-06f);
			_b_002_StabL_001.localEulerAngles = new Vector3(351.1203f,349.4628f,132.1386f);
			Transform _b_003_StabL_001 = _b_002_StabL_001.GetChild(0);
			_b_003_StabL_001.localPosition = new Vector3(-0.356562f,4.113921e-05f,-2.990675e-05f);
			_b_003_StabL_001.localEulerAngles = new Vector3(349.9931f,345.0553f,273.4251f);
			Transform _b_004_StabL_001 = _b_003_StabL_001.GetChild(0);
			_b_004_StabL_001.localPosition = new Vector3(-0.156381f,-2.235174e-08f,0f);
			_b_004_StabL_001.localEulerAngles = new Vector3(-2.679951e-05f,0.0001522083f,324.9858f);
			// Child 2 of the hips starts the long chain here too, but the branching point is its
			// second link, _b_002_LegUp_RCopy, not the third as in the first branch.
			Transform _b_001_LegUp_RCopy = HipsBone.GetChild(2);
			_b_001_LegUp_RCopy.localPosition = new Vector3(-0.1239195f,-6.559121e-07f,0.04192327f);
			_b_001_LegUp_RCopy.localEulerAngles = new Vector3(0.1393484f,319.5069f,0.2700326f);
			Transform _b_002_LegUp_RCopy = _b_001_LegUp_RCopy.GetChild(0);
			_b_002_LegUp_RCopy.localPosition = new Vector3(-0.09622924f,-3.086214e-06f,9.050146e-07f);
			_b_002_LegUp_RCopy.localEulerAngles = new Vector3(0.274445f,332.7826f,359.8044f);
			Transform _b_003_LegUp_RCopy = _b_002_LegUp_RCopy.GetChild(0);
			_b_003_LegUp_RCopy.localPosition = new Vector3(-0.1364505f,0.01916504f,-0.04889679f);
			_b_003_LegUp_RCopy.localEulerAngles = new Vector3(5.968211f,184.5941f,251.1203f);
			// The chain continues through child 0 of _b_003_LegUp_RCopy down to
			// _b_006_LegLow_RCopy, which needs at least five children.
			Transform _b_004_LegLow_RCopy = _b_003_LegUp_RCopy.GetChild(0);
			_b_004_LegLow_RCopy.localPosition = new Vector3(-0.1103871f,2.860972e-06f,1.578245e-06f);
			_b_004_LegLow_RCopy.localEulerAngles = new Vector3(355.4226f,26.83089f,8.584311f);
			Transform _b_005_LegLow_RCopy = _b_004_LegLow_RCopy.GetChild(0);
			_b_005_LegLow_RCopy.localPosition = new Vector3(-0.2226909f,2.211052e-06f,1.004315e-05f);
			_b_005_LegLow_RCopy.localEulerAngles = new Vector3(1.528279f,87.48323f,357.3854f);
			Transform _b_006_LegLow_RCopy = _b_005_LegLow_RCopy.GetChild(0);
			_b_006_LegLow_RCopy.localPosition = new Vector3(-0.2211706f,7.900179e-06f,-4.348735e-05f);
			_b_006_LegLow_RCopy.localEulerAngles = new Vector3(354.3969f,359.0786f,27.16141f);
			Transform _b_007_FootIK_RCopy = _b_006_LegLow_RCopy.GetChild(0);
			_b_007_FootIK_RCopy.localPosition = new Vector3(-0.06335597f,-0.01603116f,0.0109741f);
			_b_007_FootIK_RCopy.localEulerAngles = new Vector3(332.3966f,254.3035f,106.7666f);
			// _b_007_FootIK_RCopy continues two links deeper, to _b_009_Toes_R, one more than the
			// matching chain in the first branch.
			Transform _b_008_FootCensor_RCopy = _b_007_FootIK_RCopy.GetChild(0);
			_b_008_FootCensor_RCopy.localPosition = new Vector3(-0.03373384f,2.50241e-05f,2.878605e-05f);
			_b_008_FootCensor_RCopy.localEulerAngles = new Vector3(336.1766f,290.7734f,32.72798f);
			Transform _b_009_Toes_R = _b_008_FootCensor_RCopy.GetChild(0);
			_b_009_Toes_R.localPosition = new Vector3(-0.03387171f,-4.097819e-08f,-1.788139e-07f);
			_b_009_Toes_R.localEulerAngles = new Vector3(0.00511903f,1.351282f,359.9568f);
			// Each chain from indices 1 to 4 is one link longer than its counterpart in the first
			// branch: three links for 001, 029 and 037, and four for 047.
			Transform _b_8_Toes_R_001 = _b_006_LegLow_RCopy.GetChild(1);
			_b_8_Toes_R_001.localPosition = new Vector3(-0.06054587f,-0.01796064f,-0.004972328f);
			_b_8_Toes_R_001.localEulerAngles = new Vector3(330.4195f,253.8308f,100.7311f);
			Transform _b_8_Toes_R_002 = _b_8_Toes_R_001.GetChild(0);
			_b_8_Toes_R_002.localPosition = new Vector3(-0.03577303f,-0.004151919f,-0.01450177f);
			_b_8_Toes_R_002.localEulerAngles = new Vector3(341.2624f,287.4182f,29.96514f);
			Transform _b_8_Toes_R_003 = _b_8_Toes_R_002.GetChild(0);
			_b_8_Toes_R_003.localPosition = new Vector3(-0.03506222f,-2.980232e-08f,0f);
			_b_8_Toes_R_003.localEulerAngles = new Vector3(0.357398f,4.060234f,358.8235f);
			Transform _b_8_Toes_R_029 = _b_006_LegLow_RCopy.GetChild(2);
			_b_8_Toes_R_029.localPosition = new Vector3(-0.04452094f,-0.01929399f,-0.03231739f);
			_b_8_Toes_R_029.localEulerAngles = new Vector3(335.1195f,254.3015f,96.64867f);
			Transform _b_8_Toes_R_005 = _b_8_Toes_R_029.GetChild(0);
			_b_8_Toes_R_005.localPosition = new Vector3(-0.02672018f,-0.007059406f,-0.01696539f);
			_b_8_Toes_R_005.localEulerAngles = new Vector3(343.0487f,292.8557f,30.3299f);
			Transform _b_8_Toes_R_006 = _b_8_Toes_R_005.GetChild(0);
			_b_8_Toes_R_006.localPosition = new Vector3(-0.02251947f,-1.490116e-08f,1.192093e-07f);
			_b_8_Toes_R_006.localEulerAngles = new Vector3(0.9155125f,346.9229f,357.6108f);
			Transform _b_8_Toes_R_037 = _b_006_LegLow_RCopy.GetChild(3);
			_b_8_Toes_R_037.localPosition = new Vector3(-0.05556022f,-0.01905204f,-0.01950381f);
			_b_8_Toes_R_037.localEulerAngles = new Vector3(337.256f,241.6327f,105.1439f);
			Transform _b_8_Toes_R_007 = _b_8_Toes_R_037.GetChild(0);
			_b_8_Toes_R_007.localPosition = new Vector3(-0.03362831f,-0.002929662f,-0.0204695f);
			_b_8_Toes_R_007.localEulerAngles = new Vector3(334.7312f,292.3478f,18.09241f);
			Transform _b_8_Toes_R_008 = _b_8_Toes_R_007.GetChild(0);
			_b_8_Toes_R_008.localPosition = new Vector3(-0.03089359f,-3.72529e-08f,0f);
			_b_8_Toes_R_008.localEulerAngles = new Vector3(359.9156f,355.6659f,359.9623f);
			Transform _b_8_Toes_R_047 = _b_006_LegLow_RCopy.GetChild(4);
			_b_8_Toes_R_047.localPosition = new Vector3(-0.02750469f,0.01947714f,0.01528006f);
			_b_8_Toes_R_047.localEulerAngles = new Vector3(312.9919f,335.6962f,84.36522f);
			Transform _b_8_Toes_R_048 = _b_8_Toes_R_047.GetChild(0);
			_b_8_Toes_R_048.localPosition = new Vector3(-0.0164367f,0.007336909f,-0.01982027f);
			_b_8_Toes_R_048.localEulerAngles = new Vector3(71.93605f,71.61668f,30.66126f);
			Transform _b_8_Toes_R_049 = _b_8_Toes_R_048.GetChild(0);
			_b_8_Toes_R_049.localPosition = new Vector3(-0.02632692f,0f,-1.937151e-07f);
			_b_8_Toes_R_049.localEulerAngles = new Vector3(1.764006f,358.9874f,353.1813f);
			Transform _b_8_Toes_R_050 = _b_8_Toes_R_049.GetChild(0);
			_b_8_Toes_R_050.localPosition = new Vector3(-0.02559683f,-2.384186e-07f,-1.937151e-07f);
			_b_8_Toes_R_050.localEulerAngles = new Vector3(0.0001626235f,0.8346766f,9.049998e-05f);
			// Children 1 and 2 of _b_002_LegUp_RCopy are posed only after the whole chain under
			// child 0 is finished. The order between siblings does not affect the stored values.
			Transform _b_005_Thigh_R_001 = _b_002_LegUp_RCopy.GetChild(1);
			_b_005_Thigh_R_001.localPosition = new Vector3(-0.2268099f,0f,0f);
			_b_005_Thigh_R_001.localEulerAngles = new Vector3(359.8f,347.7609f,359.3335f);
			Transform _b_006_Thigh_R_001 = _b_005_Thigh_R_001.GetChild(0);
			_b_006_Thigh_R_001.localPosition = new Vector3(-0.06577611f,-9.313226e-10f,0f);
			_b_006_Thigh_R_001.localEulerAngles = new Vector3(0.1665972f,1.745714f,0.579699f);
			// _b_006_Thigh_R_001 needs eleven children, indices 0 to 10, the same count as in the
			// first branch even though positions and angles differ.
			Transform _ExhaustUnits_002 = _b_006_Thigh_R_001.GetChild(0);
			_ExhaustUnits_002.localPosition = new Vector3(-0.09961247f,0.07835484f,-0.1239182f);
			_ExhaustUnits_002.localEulerAngles = new Vector3(270f,275.303f,0f);
			Transform _ExhaustUnits001_002 = _b_006_Thigh_R_001.GetChild(1);
			_ExhaustUnits001_002.localPosition = new Vector3(-0.09970737f,-0.07901977f,-0.1234854f);
			// Angles of 90 and 270 on x are opposite turns. Indices 0 and 1 share a y angle of
			// 275.303, but differ in x angle and in the sign of their y position (0.07835484
			// versus -0.07901977).
			_ExhaustUnits001_002.localEulerAngles = new Vector3(90f,275.303f,0f);
			Transform _ExhaustUnits002_002 = _b_006_Thigh_R_001.GetChild(2);
			_ExhaustUnits002_002.localPosition = new Vector3(-0.196823f,0.0582141f,-0.1163636f);
			_ExhaustUnits002_002.localEulerAngles = new Vector3(289.8464f,5.438495f,269.8558f);
			Transform _ExhaustUnits003_002 = _b_006_Thigh_R_001.GetChild(3);
			_ExhaustUnits003_002.localPosition = new Vector3(-0.1968933f,-0.05872057f,-0.116042f);
			_ExhaustUnits003_002.localEulerAngles = new Vector3(69.84628f,5.169572f,89.85796f);
			Transform _ExhaustUnits005_002 = _b_006_Thigh_R_001.GetChild(4);
			_ExhaustUnits005_002.localPosition = new Vector3(-0.1342725f,0.05626973f,-0.07085216f);
			_ExhaustUnits005_002.localEulerAngles = new Vector3(90f,273.0414f,0f);
			Transform _ExhaustUnits006_002 = _b_006_Thigh_R_001.GetChild(5);
			_ExhaustUnits006_002.localPosition = new Vector3(-0.1320767f,0.05626475f,-0.07218218f);
			_ExhaustUnits006_002.localEulerAngles = new Vector3(82.82386f,214.6237f,270.9308f);
			Transform _ExhaustUnits007_002 = _b_006_Thigh_R_001.GetChild(6);
			_ExhaustUnits007_002.localPosition = new Vector3(-0.1321449f,-0.05684463f,-0.07187116f);
			_ExhaustUnits007_002.localEulerAngles = new Vector3(82.52903f,32.81566f,89.10791f);
			Transform _ExhaustUnits008_002 = _b_006_Thigh_R_001.GetChild(7);
			_ExhaustUnits008_002.localPosition = new Vector3(-0.1343406f,-0.05683965f,-0.07054114f);
			_ExhaustUnits008_002.localEulerAngles = new Vector3(90f,273.0414f,0f);
			Transform _ExhaustUnits009_002 = _b_006_Thigh_R_001.GetChild(8);
			_ExhaustUnits009_002.localPosition = new Vector3(-0.06415534f,-0.0004153606f,-0.0254265f);
			_ExhaustUnits009_002.localEulerAngles = new Vector3(90f,250.5502f,0f);
			Transform _ExhaustUnits010_002 = _b_006_Thigh_R_001.GetChild(9);
			_ExhaustUnits010_002.localPosition = new Vector3(-0.05683887f,0.05305026f,-0.1300859f);
			_ExhaustUnits010_002.localEulerAngles = new Vector3(270f,275.303f,0f);
			Transform _ExhaustUnits011_002 = _b_006_Thigh_R_001.GetChild(10);
			_ExhaustUnits011_002.localPosition = new Vector3(-0.05690324f,-0.05380107f,-0.1297921f);
			_ExhaustUnits011_002.localEulerAngles = new Vector3(90f,275.303f,0f);
			// Child 2 of _b_002_LegUp_RCopy starts the tip chain. _b_8_Tip_002 below also needs
			// five children, and several of its sub-chains run one link deeper than in the first
			// branch.
			Transform _b_005_BoomLL_002 = _b_002_LegUp_RCopy.GetChild(2);
			_b_005_BoomLL_002.localPosition = new Vector3(-0.1365511f,-0.01876669f,-0.04880258f);
			_b_005_BoomLL_002.localEulerAngles = new Vector3(18.38422f,173.4444f,83.16521f);
			Transform _b_6_BoomBase_002 = _b_005_BoomLL_002.GetChild(0);
			_b_6_BoomBase_002.localPosition = new Vector3(-0.1103914f,1.020203e-06f,1.752289e-06f);
			_b_6_BoomBase_002.localEulerAngles = new Vector3(9.499592f,28.20317f,285.5555f);
			Transform _b_7_Weapon_002 = _b_6_BoomBase_002.GetChild(0);
			_b_7_Weapon_002.localPosition = new Vector3(-0.2226859f,-9.090882e-06f,5.407516e-07f);
			_b_7_Weapon_002.localEulerAngles = new Vector3(0.2166893f,53.0956f,3.020412f);
			Transform _b_8_Tip_002 = _b_7_Weapon_002.GetChild(0);
			_b_8_Tip_002.localPosition = new Vector3(-0.2211508f,-8.35811e-06f,-3.397267e-06f);
			_b_8_Tip_002.localEulerAngles = new Vector3(5.603054f,359.0786f,24.98939f);
			Transform _b_9_Effect_002 = _b_8_Tip_002.GetChild(0);
			_b_9_Effect_002.localPosition = new Vector3(-0.06527537f,0.01527917f,0.01108921f);
			_b_9_Effect_002.localEulerAngles = new Vector3(67.00133f,314.1064f,313.0126f);
			// Unlike the first branch, _b_8_Casing_002 has a child of its own, which makes the
			// chain under _b_9_Effect_002 three links long.
			Transform _b_8_Casing_002 = _b_9_Effect_002.GetChild(0);
			_b_8_Casing_002.localPosition = new Vector3(-0.03372908f,0f,0f);
			_b_8_Casing_002.localEulerAngles = new Vector3(1.924474f,353.1004f,0.4099381f);
			Transform _Nipple_001 = _b_8_Casing_002.GetChild(0);
			_Nipple_001.localPosition = new Vector3(-0.03387165f,2.235174e-08f,0f);
			_Nipple_001.localEulerAngles = new Vector3(-0.005098963f,1.351401f,0.04319892f);
			Transform _b_010_HandPoint_002 = _b_8_Tip_002.GetChild(1);
			_b_010_HandPoint_002.localPosition = new Vector3(-0.06415993f,0.009833932f,-0.00423938f);
			_b_010_HandPoint_002.localEulerAngles = new Vector3(68.3028f,318.172f,323.035f);
			Transform _Nipple_002 = _b_010_HandPoint_002.GetChild(0);
			_Nipple_002.localPosition = new Vector3(-0.0377475f,7.450581e-09f,0f);
			_Nipple_002.localEulerAngles = new Vector3(2.056857f,350.8769f,359.4102f);
			Transform _Nipple002 = _Nipple_002.GetChild(0);
			_Nipple002.localPosition = new Vector3(-0.03506213f,2.235174e-08f,0f);
			_Nipple002.localEulerAngles = new Vector3(359.6426f,4.060324f,1.176562f);
			// This _Screw000_002 is child 2 of _b_8_Tip_002, whereas the first branch used the
			// same variable name for child 3.
			Transform _Screw000_002 = _b_8_Tip_002.GetChild(2);
			_Screw000_002.localPosition = new Vector3(-0.05284822f,0.006101727f,-0.03363663f);
			_Screw000_002.localEulerAngles = new Vector3(65.52495f,308.4178f,317.9229f);
			Transform _Screw000_002_002 = _Screw000_002.GetChild(0);
			_Screw000_002_002.localPosition = new Vector3(-0.03311786f,1.490116e-08f,0f);
			_Screw000_002_002.localEulerAngles = new Vector3(2.606491f,357.2401f,356.0821f);
			Transform _Screw000_002_003 = _Screw000_002_002.GetChild(0);
			_Screw000_002_003.localPosition = new Vector3(-0.02251944f,7.450581e-09f,0f);
			_Screw000_002_003.localEulerAngles = new Vector3(359.0845f,346.923f,2.389186f);
			// _Screw000 here is child 3, where the first branch used that name for child 2. In
			// this branch the chains under both indices are three links long.
			Transform _Screw000 = _b_8_Tip_002.GetChild(3);
			_Screw000.localPosition = new Vector3(-0.06094247f,0.005939901f,-0.01878726f);
			_Screw000.localEulerAngles = new Vector3(72.28222f,281.0445f,288.9167f);
			Transform _Screw000_001 = _Screw000.GetChild(0);
			_Screw000_001.localPosition = new Vector3(-0.03794661f,0f,0f);
			_Screw000_001.localEulerAngles = new Vector3(1.811545f,356.6592f,1.032051f);
			Transform _Screw000_002_004 = _Screw000_001.GetChild(0);
			_Screw000_002_004.localPosition = new Vector3(-0.03089374f,1.490116e-08f,0f);
			_Screw000_002_004.localEulerAngles = new Vector3(0.08438176f,355.6659f,0.0376933f);
			// The exhaust chain under index 4 runs four links deep here, ending at _Exhaust_L004.
			Transform _Exhaust_L001 = _b_8_Tip_002.GetChild(4);
			_Exhaust_L001.localPosition = new Vector3(-0.01495948f,0.01792324f,0.01618659f);
			_Exhaust_L001.localEulerAngles = new Vector3(16.60527f,17.73841f,328.7993f);
			Transform _Exhaust_L002 = _Exhaust_L001.GetChild(0);
			_Exhaust_L002.localPosition = new Vector3(-0.02578545f,0f,-2.980232e-08f);
			_Exhaust_L002.localEulerAngles = new Vector3(353.5326f,346.0081f,7.646166f);
			Transform _Exhaust_L003 = _Exhaust_L002.GetChild(0);
			_Exhaust_L003.localPosition = new Vector3(-0.02632698f,-1.192093e-07f,1.490116e-08f);
			_Exhaust_L003.localEulerAngles = new Vector3(358.236f,358.9874f,6.818637f);
			Transform _Exhaust_L004 = _Exhaust_L003.GetChild(0);
			_Exhaust_L004.localPosition = new Vector3(-0.02559677f,2.384186e-07f,-3.129244e-07f);
			// Tiny values such as -0.0001649281 and -4.951889e-05 leave this last link turned only
			// about 0.83 degrees around y. After this write the method returns with no further
			// checks.
			_Exhaust_L004.localEulerAngles = new Vector3(-0.0001649281f,0.8347272f,-4.951889e-05f);


		}

	}

}

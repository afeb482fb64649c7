/*
 * Puts a skeleton into one fixed pose by writing hard-coded local positions and Euler rotations
 * onto transforms reached from the given hips transform. Which set of values is used depends only
 * on whether the hips transform's name begins with "Male", and the two branches walk different
 * child-index paths, so they expect differently shaped hierarchies. Every bone is found by chained
 * GetChild calls starting at HipsBone. Every value written is relative to that bone's parent, so
 * the result depends neither on the order of the assignments nor on any pose that was there
 * before. Nothing is stored between calls, and calling Apply again gives the same pose.
 */
using UnityEngine;

/// <summary>
/// Concrete pose with no fields of its own and a single override. One instance can pose any number
/// of skeletons, and calls on different skeletons don't affect each other.
/// </summary>
public class PlayerAnimationPoseLand : PlayerAnimationPoseBase
{
    /// <summary>
    /// Preconditions: HipsBone must not be null, because reading its name would throw a
    /// NullReferenceException. Every child index used below must also exist. Transform.GetChild
    /// throws on an out-of-range index, so a hierarchy that is too small stops the method partway:
    /// bones written before that point keep their new values and the rest keep their old ones.
    /// </summary>
    public override void Apply(Transform HipsBone)
    {
        // String.StartsWith with a string argument is case-sensitive and culture-aware, so a root
        // named "male_Hips" takes the else branch. Only the root's name is checked, and the bones
        // below it are never checked against the branch chosen.
        if (HipsBone.name.StartsWith("Male"))
        {
            // The root's offset is relative to HipsBone's own parent. Tiny components such as
            // 0.0001162062 here, and values near 1e-06 further down, act as zero but are written
            // exactly as given.
            HipsBone.localPosition = new Vector3(0.0001162062f, 0.6173337f, -0.1143613f);
            // Unity turns Euler angles into a quaternion, so 339.0361 is the same rotation as
            // -20.9639 degrees, and -1.828589e-06 is effectively 0. Reading localEulerAngles back
            // may therefore return a different triple for the same rotation.
            HipsBone.localEulerAngles = new Vector3(339.0361f, -1.828589e-06f, 270f);
            // Child 0 of the root starts a chain of four bones: bone, bone2, bone3 and bone4. Each
            // one is reached through GetChild(0) of the bone before it.
            Transform bone = HipsBone.GetChild(0);
            bone.localPosition = new Vector3(-0.03547801f, -0.08810134f, -0.007801031f);
            bone.localEulerAngles = new Vector3(62.58189f, 287.647f, 106.1365f);
            Transform bone2 = bone.GetChild(0);
            // Child offsets in this pose mostly lie along the parent's negative x axis. Here x is
            // -0.337944 while y and z are around 2e-06, so each link sits about 0.34 units down
            // the parent's -x.
            bone2.localPosition = new Vector3(-0.337944f, 2.256955e-06f, 2.030775e-06f);
            // Only the z angle carries a real turn here: 325.4848 equals -34.5152 degrees, and the
            // other two angles are effectively 0.
            bone2.localEulerAngles = new Vector3(3.809752e-05f, 7.895243e-06f, 325.4848f);
            Transform bone3 = bone2.GetChild(0);
            bone3.localPosition = new Vector3(-0.2806143f, 1.675355e-07f, 1.878761e-08f);
            bone3.localEulerAngles = new Vector3(8.912359f, 336.6225f, 79.03479f);
            Transform bone4 = bone3.GetChild(0);
            bone4.localPosition = new Vector3(-0.1731402f, -1.374632e-06f, 4.470348e-08f);
            bone4.localEulerAngles = new Vector3(5.926315e-05f, 1.592722e-06f, 24.36621f);
            // Child 1 of the root starts a second four-bone chain, built the same way as child
            // 0's. Its y offset nearly mirrors child 0's (0.08789965 against -0.08810134), but its
            // rotations are set on their own values.
            Transform bone11 = HipsBone.GetChild(1);
            bone11.localPosition = new Vector3(-0.03547794f, 0.08789965f, -0.007801121f);
            bone11.localEulerAngles = new Vector3(289.4568f, 290.778f, 243.5188f);
            Transform bone12 = bone11.GetChild(0);
            bone12.localPosition = new Vector3(-0.3379479f, -2.737631e-06f, -1.251773e-07f);
            bone12.localEulerAngles = new Vector3(-2.741883e-05f, 3.027568e-06f, 51.28141f);
            Transform bone13 = bone12.GetChild(0);
            bone13.localPosition = new Vector3(-0.2806368f, 9.646063e-06f, -1.041967e-06f);
            bone13.localEulerAngles = new Vector3(353.2222f, 342.6444f, 273.3978f);
            Transform bone14 = bone13.GetChild(0);
            bone14.localPosition = new Vector3(-0.1731401f, 1.363456e-06f, -7.450581e-09f);
            bone14.localEulerAngles = new Vector3(-5.998589e-05f, -3.085087e-09f, 335.6338f);
            // Child 2 leads through bone21 and bone22 to bone23, where this branch splits three
            // ways. The else branch splits one level higher, at bone22, so a hierarchy of the
            // other shape would send these lookups to the wrong bones or to an out-of-range index.
            Transform bone21 = HipsBone.GetChild(2);
            bone21.localPosition = new Vector3(-0.08446181f, 1.00831e-07f, -0.05061501f);
            bone21.localEulerAngles = new Vector3(-3.212152e-05f, 31.01823f, -1.167352e-06f);
            Transform bone22 = bone21.GetChild(0);
            bone22.localPosition = new Vector3(-0.1276673f, 5.024211e-08f, -1.258818e-08f);
            bone22.localEulerAngles = new Vector3(-4.134627e-06f, 13.72142f, 7.45792e-06f);
            Transform bone23 = bone22.GetChild(0);
            bone23.localPosition = new Vector3(-0.1149184f, 2.910383e-11f, 0f);
            bone23.localEulerAngles = new Vector3(-3.002322e-08f, 358.778f, -1.407377e-06f);
            // Child 0 of bone23 begins a chain of four bones, bone24 to bone27. The last of these
            // must have at least five children of its own.
            Transform bone24 = bone23.GetChild(0);
            bone24.localPosition = new Vector3(-0.165553f, -0.02998078f, 0.107068f);
            bone24.localEulerAngles = new Vector3(25.73686f, 349.4267f, 38.53569f);
            Transform bone25 = bone24.GetChild(0);
            bone25.localPosition = new Vector3(-0.1750725f, 3.903305e-06f, 5.346862e-07f);
            bone25.localEulerAngles = new Vector3(359.4897f, 24.65323f, 41.23692f);
            Transform bone26 = bone25.GetChild(0);
            bone26.localPosition = new Vector3(-0.2326601f, 1.008203e-05f, 2.36526e-06f);
            bone26.localEulerAngles = new Vector3(3.018759f, 32.28048f, 347.0547f);
            Transform bone27 = bone26.GetChild(0);
            bone27.localPosition = new Vector3(-0.2662547f, 7.124494e-06f, -9.297603e-07f);
            bone27.localEulerAngles = new Vector3(358.4114f, 352.1895f, 323.7677f);
            // The variable numbers don't follow the hierarchy: bone28, bone5, bone7, bone9 and
            // bone15 are bone27's children 0 to 4. Each of these is two deep, except bone15, which
            // goes three deep.
            Transform bone28 = bone27.GetChild(0);
            bone28.localPosition = new Vector3(-0.08181554f, -0.01204133f, 0.02999806f);
            bone28.localEulerAngles = new Vector3(280.2454f, 296.7028f, 70.42023f);
            Transform bone29 = bone28.GetChild(0);
            bone29.localPosition = new Vector3(-0.03698981f, -1.490116e-08f, 0f);
            bone29.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);
            // GetChild counts children in sibling order. If bone27's children were reordered in
            // the scene, these values would land on a different bone without any error.
            Transform bone5 = bone27.GetChild(1);
            bone5.localPosition = new Vector3(-0.08242205f, -0.006685495f, 0.00714761f);
            bone5.localEulerAngles = new Vector3(279.5247f, 260.2328f, 99.20233f);
            Transform bone6 = bone5.GetChild(0);
            bone6.localPosition = new Vector3(-0.04062366f, -1.396984e-08f, 2.384186e-07f);
            bone6.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);
            Transform bone7 = bone27.GetChild(2);
            bone7.localPosition = new Vector3(-0.07006621f, -0.01011074f, -0.03599965f);
            bone7.localEulerAngles = new Vector3(282.179f, 249.4109f, 107.0145f);
            Transform bone8 = bone7.GetChild(0);
            bone8.localPosition = new Vector3(-0.03542989f, -9.26666e-08f, 0f);
            bone8.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);
            Transform bone9 = bone27.GetChild(3);
            bone9.localPosition = new Vector3(-0.07574546f, -0.007167697f, -0.01563078f);
            bone9.localEulerAngles = new Vector3(278.2359f, 261.7669f, 98.19352f);
            Transform bone10 = bone9.GetChild(0);
            bone10.localPosition = new Vector3(-0.04465726f, -4.470348e-08f, 0f);
            bone10.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);
            Transform bone15 = bone27.GetChild(4);
            bone15.localPosition = new Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
            bone15.localEulerAngles = new Vector3(299.0878f, 356.7689f, 47.75141f);
            Transform bone16 = bone15.GetChild(0);
            bone16.localPosition = new Vector3(-0.03487182f, 1.490116e-07f, 0f);
            bone16.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
            Transform bone17 = bone16.GetChild(0);
            bone17.localPosition = new Vector3(-0.02966973f, -3.278255e-07f, 1.788139e-07f);
            bone17.localEulerAngles = new Vector3(351.7755f, 9.602502f, 351.0843f);
            // Child 1 of bone23 leads through bone31 to bone32. bone32 must have at least eleven
            // children, because GetChild(10) is called on it below.
            Transform bone31 = bone23.GetChild(1);
            bone31.localPosition = new Vector3(-0.302119f, -6.055545e-07f, 1.070679e-06f);
            bone31.localEulerAngles = new Vector3(-6.480932e-05f, 37.17622f, -4.002729e-05f);
            Transform bone32 = bone31.GetChild(0);
            bone32.localPosition = new Vector3(-0.105352f, 1.455192e-11f, 0f);
            bone32.localEulerAngles = new Vector3(-8.206208e-05f, 356.7297f, -1.746047e-06f);
            Transform bone33 = bone32.GetChild(0);
            // bone32's eleven children are set directly, with no deeper lookups. Several come in
            // pairs that differ mainly in the sign of y: bone33 sits at y -0.06288889 and bone34
            // at y 0.06311112, with x and z nearly equal.
            bone33.localPosition = new Vector3(-0.051983f, -0.06288889f, 0.1294011f);
            bone33.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
            Transform bone34 = bone32.GetChild(1);
            bone34.localPosition = new Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
            bone34.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
            Transform bone35 = bone32.GetChild(2);
            bone35.localPosition = new Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
            bone35.localEulerAngles = new Vector3(74.99981f, 173.2736f, 90.00018f);
            Transform bone36 = bone32.GetChild(3);
            bone36.localPosition = new Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
            bone36.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
            Transform bone37 = bone32.GetChild(4);
            // bone37 and bone38 share the same position and differ only in the second Euler angle
            // (85.20929 against 64.9615). bone39 and bone40 repeat this pattern at positive y,
            // with the two angles in the opposite order.
            bone37.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
            // With x at exactly 270, Unity's Euler order reaches gimbal lock, where the y and z
            // angles turn about the same axis. Only their combination matters, and a read-back may
            // move the turn between them.
            bone37.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
            Transform bone38 = bone32.GetChild(5);
            bone38.localPosition = new Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
            bone38.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
            Transform bone39 = bone32.GetChild(6);
            bone39.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
            bone39.localEulerAngles = new Vector3(270f, 64.9615f, 0f);
            Transform bone40 = bone32.GetChild(7);
            bone40.localPosition = new Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
            bone40.localEulerAngles = new Vector3(270f, 85.20929f, 0f);
            Transform bone41 = bone32.GetChild(8);
            bone41.localPosition = new Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
            bone41.localEulerAngles = new Vector3(270f, 110.0304f, 0f);
            Transform bone42 = bone32.GetChild(9);
            bone42.localPosition = new Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
            bone42.localEulerAngles = new Vector3(79.99979f, 173.2735f, 90.00011f);
            Transform bone43 = bone32.GetChild(10);
            bone43.localPosition = new Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
            bone43.localEulerAngles = new Vector3(279.9998f, 173.2734f, 270f);
            // Child 2 of bone23 starts a chain of four bones, bone45 to bone48, shaped like the
            // child-0 chain. Its first offset is close to bone24's with y flipped: 0.02977992
            // against -0.02998078.
            Transform bone45 = bone23.GetChild(2);
            bone45.localPosition = new Vector3(-0.165551f, 0.02977992f, 0.1070664f);
            bone45.localEulerAngles = new Vector3(334.2632f, 349.4267f, 309.3655f);
            Transform bone46 = bone45.GetChild(0);
            bone46.localPosition = new Vector3(-0.1750771f, -7.863325e-06f, 4.040629e-07f);
            bone46.localEulerAngles = new Vector3(0.5102112f, 24.65324f, 324.0347f);
            Transform bone47 = bone46.GetChild(0);
            bone47.localPosition = new Vector3(-0.2326601f, -7.427156e-06f, -1.685151e-08f);
            bone47.localEulerAngles = new Vector3(356.9843f, 44.81406f, 12.50022f);
            Transform bone48 = bone47.GetChild(0);
            bone48.localPosition = new Vector3(-0.2662502f, -2.527318e-06f, -3.796896e-06f);
            bone48.localEulerAngles = new Vector3(1.588634f, 352.1895f, 34.1451f);
            // bone48 again has five children, indices 0 to 4, handled like bone27's. Only child 4
            // (bone66) has a three-deep sub-chain; the others are two deep.
            Transform bone49 = bone48.GetChild(0);
            bone49.localPosition = new Vector3(-0.08181551f, 0.01204133f, 0.02999806f);
            bone49.localEulerAngles = new Vector3(79.75455f, 296.7026f, 289.5796f);
            Transform bone50 = bone49.GetChild(0);
            bone50.localPosition = new Vector3(-0.03698975f, 0f, 0f);
            bone50.localEulerAngles = new Vector3(0.08550654f, 356.1723f, 0.767619f);
            // bone60 is bone48's child 1, which corresponds to bone5 under bone27. Its position
            // mirrors bone5's in y (0.006685615 against -0.006685495), while its angles are its
            // own.
            Transform bone60 = bone48.GetChild(1);
            bone60.localPosition = new Vector3(-0.08242214f, 0.006685615f, 0.007147608f);
            bone60.localEulerAngles = new Vector3(80.47527f, 260.2328f, 260.7976f);
            Transform bone61 = bone60.GetChild(0);
            bone61.localPosition = new Vector3(-0.04062346f, 5.587935e-09f, 0f);
            bone61.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);
            Transform bone62 = bone48.GetChild(2);
            bone62.localPosition = new Vector3(-0.07006618f, 0.01011074f, -0.0359996f);
            bone62.localEulerAngles = new Vector3(77.82101f, 249.4108f, 252.9854f);
            Transform bone63 = bone62.GetChild(0);
            bone63.localPosition = new Vector3(-0.0354301f, 1.396984e-09f, 0f);
            bone63.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);
            Transform bone64 = bone48.GetChild(3);
            bone64.localPosition = new Vector3(-0.07574543f, 0.007167697f, -0.01563078f);
            bone64.localEulerAngles = new Vector3(81.76409f, 261.7672f, 261.8066f);
            Transform bone65 = bone64.GetChild(0);
            bone65.localPosition = new Vector3(-0.04465714f, -5.587935e-09f, 0f);
            bone65.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);
            // GetChild(4) here needs bone48 to have at least five children. With fewer, the
            // exception leaves every bone set so far in the new pose and the remaining ones
            // unchanged.
            Transform bone66 = bone48.GetChild(4);
            bone66.localPosition = new Vector3(-0.01540938f, 0.02341378f, 0.03159124f);
            bone66.localEulerAngles = new Vector3(60.91214f, 356.7688f, 312.2485f);
            Transform bone67 = bone66.GetChild(0);
            bone67.localPosition = new Vector3(-0.03487167f, 0f, 5.960464e-08f);
            bone67.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
            Transform bone68 = bone67.GetChild(0);
            bone68.localPosition = new Vector3(-0.02966979f, 2.682209e-07f, 5.960464e-08f);
            // This is the last write of this branch. Bones under HipsBone that none of these paths
            // reach keep whatever local values they had.
            bone68.localEulerAngles = new Vector3(8.224443f, 9.602464f, 8.915687f);
        }
        else
        {
            // Taken for any root name that doesn't start with "Male", including an empty one. The
            // two branches share no numbers, so editing one pose never changes the other.
            HipsBone.localPosition = new Vector3(0.000513932f, 0.7133105f, 0.02294433f);
            HipsBone.localEulerAngles = new Vector3(9.564223f, 180.076f, 269.8084f);
            // Children 0 and 1 of the root again start four-bone chains. Their link lengths differ
            // from the other branch's (-0.3832994 here against -0.337944), so values can't be
            // copied between branches as they are.
            Transform bone = HipsBone.GetChild(0);
            bone.localPosition = new Vector3(-0.04617335f, 0.05801346f, 0.01610083f);
            bone.localEulerAngles = new Vector3(296.8667f, 275.512f, 269.8013f);
            Transform bone2 = bone.GetChild(0);
            bone2.localPosition = new Vector3(-0.3832994f, 7.171357e-07f, 2.327823e-06f);
            bone2.localEulerAngles = new Vector3(5.728732e-05f, -1.886869e-05f, 325.5241f);
            Transform bone3 = bone2.GetChild(0);
            bone3.localPosition = new Vector3(-0.3565714f, -1.77556e-05f, 3.326674e-06f);
            bone3.localEulerAngles = new Vector3(354.7057f, 332.3852f, 67.55484f);
            Transform bone4 = bone3.GetChild(0);
            bone4.localPosition = new Vector3(-0.156381f, 4.470348e-08f, -2.607703e-08f);
            bone4.localEulerAngles = new Vector3(2.115698e-05f, 0.0001146657f, 35.01422f);
            // Child 1's y offset mirrors child 0's (-0.05798684 against 0.05801346), and its chain
            // has the same four links with nearly equal lengths.
            Transform bone11 = HipsBone.GetChild(1);
            bone11.localPosition = new Vector3(-0.04579083f, -0.05798684f, 0.01588255f);
            bone11.localEulerAngles = new Vector3(71.30913f, 276.3669f, 82.59034f);
            Transform bone12 = bone11.GetChild(0);
            bone12.localPosition = new Vector3(-0.3833008f, 5.984327e-07f, -3.705979e-06f);
            bone12.localEulerAngles = new Vector3(358.9447f, 1.627946f, 49.67742f);
            Transform bone13 = bone12.GetChild(0);
            bone13.localPosition = new Vector3(-0.3565597f, 1.620129e-05f, -1.529818e-05f);
            bone13.localEulerAngles = new Vector3(9.308786f, 335.0553f, 281.5988f);
            Transform bone14 = bone13.GetChild(0);
            bone14.localPosition = new Vector3(-0.156381f, -2.235174e-08f, 0f);
            bone14.localEulerAngles = new Vector3(-2.679947e-05f, 0.0001522082f, 324.9858f);
            // Child 2 leads through bone21 to bone22, which is this branch's three-way split
            // point. That is one level higher than bone23 in the other branch.
            Transform bone21 = HipsBone.GetChild(2);
            bone21.localPosition = new Vector3(-0.1239192f, -3.448466e-07f, 0.04192296f);
            bone21.localEulerAngles = new Vector3(0.1059966f, 326.3889f, 0.2847867f);
            Transform bone22 = bone21.GetChild(0);
            bone22.localPosition = new Vector3(-0.0962292f, -8.903311e-07f, 1.906764e-07f);
            bone22.localEulerAngles = new Vector3(0.3229896f, 24.80531f, 0.09604119f);
            // Child 0 of bone22 runs from bone23 to bone26. bone26 has five children, each with a
            // three-deep sub-chain except child 4 (bone31), which goes four deep.
            Transform bone23 = bone22.GetChild(0);
            bone23.localPosition = new Vector3(-0.1364427f, 0.01916891f, -0.04889558f);
            bone23.localEulerAngles = new Vector3(336.7074f, 186.9676f, 202.0069f);
            Transform bone24 = bone23.GetChild(0);
            bone24.localPosition = new Vector3(-0.1103887f, 1.108286e-06f, -9.902843e-07f);
            bone24.localEulerAngles = new Vector3(359.824f, 25.621f, 26.79389f);
            Transform bone25 = bone24.GetChild(0);
            bone25.localPosition = new Vector3(-0.2226864f, -4.871301e-06f, 2.875735e-06f);
            bone25.localEulerAngles = new Vector3(330.608f, 19.30917f, 357.3057f);
            Transform bone26 = bone25.GetChild(0);
            bone26.localPosition = new Vector3(-0.2211634f, 2.216089e-06f, -5.225869e-06f);
            bone26.localEulerAngles = new Vector3(354.3969f, 359.0786f, 305.2271f);
            // Matching variable names across the two branches don't mean matching bones. Here
            // bone27 is bone26's first child, but in the other branch bone27 is the end of the
            // four-bone chain.
            Transform bone27 = bone26.GetChild(0);
            bone27.localPosition = new Vector3(-0.06334043f, -0.01603705f, 0.01099667f);
            bone27.localEulerAngles = new Vector3(292.9987f, 314.1065f, 46.98738f);
            Transform bone28 = bone27.GetChild(0);
            bone28.localPosition = new Vector3(-0.03372908f, 0f, 1.788139e-07f);
            bone28.localEulerAngles = new Vector3(358.0755f, 353.1005f, 359.59f);
            Transform bone29 = bone28.GetChild(0);
            bone29.localPosition = new Vector3(-0.03387171f, -4.097819e-08f, -1.788139e-07f);
            bone29.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);
            // bone5 is bone26's child 1. Its sub-chain goes bone5, bone6, bone7 through
            // GetChild(0) each time.
            Transform bone5 = bone26.GetChild(1);
            bone5.localPosition = new Vector3(-0.06222486f, -0.01059163f, -0.004331768f);
            bone5.localEulerAngles = new Vector3(291.6972f, 318.1721f, 36.9649f);
            Transform bone6 = bone5.GetChild(0);
            bone6.localPosition = new Vector3(-0.03774747f, -7.450581e-09f, 5.960464e-08f);
            bone6.localEulerAngles = new Vector3(357.9431f, 350.8768f, 0.5898216f);
            Transform bone7 = bone6.GetChild(0);
            bone7.localPosition = new Vector3(-0.03506222f, -2.980232e-08f, 0f);
            bone7.localEulerAngles = new Vector3(0.357398f, 4.060233f, 358.8235f);
            Transform bone8 = bone26.GetChild(2);
            bone8.localPosition = new Vector3(-0.05091316f, -0.006859481f, -0.03372912f);
            bone8.localEulerAngles = new Vector3(294.4751f, 308.4179f, 42.07704f);
            Transform bone9 = bone8.GetChild(0);
            bone9.localPosition = new Vector3(-0.03311792f, -1.490116e-08f, -5.960464e-08f);
            bone9.localEulerAngles = new Vector3(357.3935f, 357.2401f, 3.91792f);
            Transform bone10 = bone9.GetChild(0);
            bone10.localPosition = new Vector3(-0.02251947f, -1.490116e-08f, 1.192093e-07f);
            bone10.localEulerAngles = new Vector3(0.9155126f, 346.9229f, 357.6108f);
            Transform bone15 = bone26.GetChild(3);
            bone15.localPosition = new Vector3(-0.05900744f, -0.006697536f, -0.01887964f);
            bone15.localEulerAngles = new Vector3(287.7178f, 281.0445f, 71.08328f);
            Transform bone16 = bone15.GetChild(0);
            bone16.localPosition = new Vector3(-0.03794667f, 7.450581e-09f, 0f);
            bone16.localEulerAngles = new Vector3(358.1884f, 356.6592f, 358.9679f);
            Transform bone17 = bone16.GetChild(0);
            bone17.localPosition = new Vector3(-0.03089359f, -3.72529e-08f, 0f);
            bone17.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
            // GetChild(4) needs bone26 to have at least five children. With fewer, Unity throws,
            // leaving every bone above this line changed and every bone after it untouched.
            Transform bone31 = bone26.GetChild(4);
            bone31.localPosition = new Vector3(-0.01302442f, -0.01868105f, 0.01609422f);
            bone31.localEulerAngles = new Vector3(343.3947f, 17.73842f, 31.20072f);
            Transform bone32 = bone31.GetChild(0);
            bone32.localPosition = new Vector3(-0.02578554f, 0f, 1.192093e-07f);
            bone32.localEulerAngles = new Vector3(6.467418f, 346.0081f, 352.3538f);
            Transform bone33 = bone32.GetChild(0);
            bone33.localPosition = new Vector3(-0.02632692f, 0f, -1.937151e-07f);
            bone33.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
            Transform bone34 = bone33.GetChild(0);
            bone34.localPosition = new Vector3(-0.02559683f, -2.384186e-07f, -1.937151e-07f);
            bone34.localEulerAngles = new Vector3(0.0001626234f, 0.8346767f, 9.049999e-05f);
            // Child 1 of bone22 runs through bone35 to bone36. bone36's eleven children are set
            // directly below, so bone36 must have at least eleven.
            Transform bone35 = bone22.GetChild(1);
            bone35.localPosition = new Vector3(-0.2268115f, -1.770938e-06f, 5.243133e-08f);
            bone35.localEulerAngles = new Vector3(359.5671f, 325.9823f, 359.4553f);
            Transform bone36 = bone35.GetChild(0);
            bone36.localPosition = new Vector3(-0.06577666f, -1.412759e-06f, 3.23934e-07f);
            bone36.localEulerAngles = new Vector3(0.3000144f, 347.9513f, 0.5232579f);
            Transform bone37 = bone36.GetChild(0);
            bone37.localPosition = new Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
            // An x of 270 with z at 0 is gimbal lock in Unity's Euler order, so this triple and
            // others that trade y against z give the same rotation. bone46 reuses exactly these
            // angles at a different position.
            bone37.localEulerAngles = new Vector3(270f, 275.303f, 0f);
            Transform bone38 = bone36.GetChild(1);
            bone38.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
            bone38.localEulerAngles = new Vector3(90f, 275.303f, 0f);
            Transform bone39 = bone36.GetChild(2);
            bone39.localPosition = new Vector3(-0.196823f, 0.0582141f, -0.1163636f);
            bone39.localEulerAngles = new Vector3(289.8464f, 5.438497f, 269.8558f);
            Transform bone40 = bone36.GetChild(3);
            bone40.localPosition = new Vector3(-0.1968933f, -0.05872057f, -0.116042f);
            bone40.localEulerAngles = new Vector3(69.84628f, 5.16957f, 89.85797f);
            Transform bone41 = bone36.GetChild(4);
            bone41.localPosition = new Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
            // bone41 and bone44 share the same angles, and their y offsets nearly mirror each
            // other (0.05626973 against -0.05683965).
            bone41.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
            Transform bone42 = bone36.GetChild(5);
            bone42.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
            bone42.localEulerAngles = new Vector3(82.82389f, 214.6237f, 270.9308f);
            Transform bone43 = bone36.GetChild(6);
            bone43.localPosition = new Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
            bone43.localEulerAngles = new Vector3(82.52898f, 32.81564f, 89.10786f);
            Transform bone44 = bone36.GetChild(7);
            bone44.localPosition = new Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
            bone44.localEulerAngles = new Vector3(90f, 273.0414f, 0f);
            Transform bone45 = bone36.GetChild(8);
            bone45.localPosition = new Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
            bone45.localEulerAngles = new Vector3(90f, 250.5502f, 0f);
            Transform bone46 = bone36.GetChild(9);
            bone46.localPosition = new Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
            bone46.localEulerAngles = new Vector3(270f, 275.303f, 0f);
            Transform bone47 = bone36.GetChild(10);
            bone47.localPosition = new Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
            bone47.localEulerAngles = new Vector3(90f, 275.303f, 0f);
            // Child 2 of bone22 starts a chain of four bones, bone48 to bone60, shaped like the
            // child-0 chain. Its first offset mirrors bone23's in y: -0.01876618 against
            // 0.01916891.
            Transform bone48 = bone22.GetChild(2);
            bone48.localPosition = new Vector3(-0.1365466f, -0.01876618f, -0.0487999f);
            bone48.localEulerAngles = new Vector3(23.54106f, 187.117f, 158.1614f);
            Transform bone49 = bone48.GetChild(0);
            bone49.localPosition = new Vector3(-0.1103905f, 2.135675e-06f, 9.953114e-07f);
            bone49.localEulerAngles = new Vector3(0.1759835f, 25.62101f, 323.2386f);
            Transform bone50 = bone49.GetChild(0);
            bone50.localPosition = new Vector3(-0.2226934f, 5.799937e-06f, 5.597247e-06f);
            bone50.localEulerAngles = new Vector3(26.63868f, 27.21653f, 11.34144f);
            Transform bone60 = bone50.GetChild(0);
            bone60.localPosition = new Vector3(-0.2211499f, 2.764218e-06f, -1.960968e-06f);
            bone60.localEulerAngles = new Vector3(5.603065f, 359.0786f, 56.17813f);
            // bone60's five children are set like bone26's. Children 0 to 3 go three deep, and
            // child 4 (bone73) goes four deep.
            Transform bone61 = bone60.GetChild(0);
            bone61.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
            bone61.localEulerAngles = new Vector3(67.00131f, 314.1064f, 313.0126f);
            Transform bone62 = bone61.GetChild(0);
            bone62.localPosition = new Vector3(-0.03372908f, 0f, 0f);
            bone62.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
            Transform bone63 = bone62.GetChild(0);
            bone63.localPosition = new Vector3(-0.03387165f, 2.235174e-08f, 0f);
            bone63.localEulerAngles = new Vector3(-0.005117924f, 1.351401f, 0.04319893f);
            Transform bone64 = bone60.GetChild(1);
            bone64.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
            bone64.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
            Transform bone65 = bone64.GetChild(0);
            bone65.localPosition = new Vector3(-0.0377475f, 7.450581e-09f, 0f);
            bone65.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
            Transform bone66 = bone65.GetChild(0);
            bone66.localPosition = new Vector3(-0.03506213f, 2.235174e-08f, 0f);
            bone66.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);
            Transform bone67 = bone60.GetChild(2);
            bone67.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
            bone67.localEulerAngles = new Vector3(65.52493f, 308.4178f, 317.9229f);
            Transform bone68 = bone67.GetChild(0);
            bone68.localPosition = new Vector3(-0.03311786f, 1.490116e-08f, 0f);
            bone68.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
            Transform bone69 = bone68.GetChild(0);
            bone69.localPosition = new Vector3(-0.02251944f, 7.450581e-09f, 0f);
            bone69.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);
            Transform bone70 = bone60.GetChild(3);
            bone70.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
            bone70.localEulerAngles = new Vector3(72.28221f, 281.0445f, 288.9167f);
            Transform bone71 = bone70.GetChild(0);
            bone71.localPosition = new Vector3(-0.03794661f, 0f, 0f);
            bone71.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
            Transform bone72 = bone71.GetChild(0);
            bone72.localPosition = new Vector3(-0.03089374f, 1.490116e-08f, 0f);
            bone72.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
            // GetChild(4) requires bone60 to have at least five children, the same requirement as
            // for bone26 in the mirrored chain.
            Transform bone73 = bone60.GetChild(4);
            bone73.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
            bone73.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
            Transform bone74 = bone73.GetChild(0);
            bone74.localPosition = new Vector3(-0.02578545f, 0f, -2.980232e-08f);
            bone74.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
            Transform bone75 = bone74.GetChild(0);
            bone75.localPosition = new Vector3(-0.02632698f, -1.192093e-07f, 1.490116e-08f);
            bone75.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
            // This is the deepest bone of the last chain. After it the method returns, and every
            // transform under HipsBone that these paths don't reach keeps its earlier values.
            Transform bone76 = bone75.GetChild(0);
            bone76.localPosition = new Vector3(-0.02559677f, 2.384186e-07f, -3.129244e-07f);
            bone76.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951887e-05f);
        }
    }
}

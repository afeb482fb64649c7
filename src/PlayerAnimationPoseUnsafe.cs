/*
 * Snaps a skeleton into one fixed pose by writing hard-coded local positions and Euler rotations
 * into Transforms, starting from the hips bone passed to Apply. The hips bone's name picks one of
 * two value tables: names starting with "Male" get the first, and every other name gets the
 * second. The two tables walk different child layouts. Every bone is reached purely by child index
 * through GetChild, so the result is only as correct as the sibling order of the rig it is given.
 * No state is kept between calls, so applying it again to the same hierarchy writes the same
 * values again.
 */
using UnityEngine;

/// <summary>
/// Adds no fields beyond the base class. Every value of the pose is a literal inside Apply, so one
/// instance can be applied to any number of rigs.
/// </summary>
public class PlayerAnimationPoseUnsafe : PlayerAnimationPoseBase
{
    /// <summary>
    /// Only forwards to the parameterless base constructor. Nothing needs preparing, because the
    /// pose is not stored anywhere before Apply runs.
    /// </summary>
    public PlayerAnimationPoseUnsafe() : base()
    {
       
    }

    /// <summary>
    /// Replaces, rather than blends with, the local pose of every bone it visits: each
    /// localPosition and localEulerAngles is overwritten outright, and bones it never visits keep
    /// their values. A null HipsBone throws NullReferenceException at the name check. A rig with
    /// fewer children than an index asks for makes GetChild throw partway through, leaving the
    /// bones already visited posed and the rest untouched.
    /// </summary>
    public override void Apply(Transform HipsBone)
    {
        // StartsWith with one string argument is case-sensitive and culture-sensitive, so
        // "Male_Hips" takes this branch while "male_Hips" or "Female_Hips" fall to the other
        // table. The choice is made once, from the hips name only; no child name is ever checked.
        if (HipsBone.name.StartsWith("Male"))
        {
            //hips
            HipsBone.localPosition = new Vector3(0.0001163607f, 0.6002827f, -0.06249046f);
            // Setting localEulerAngles converts the degrees to a rotation applied about Z, then X,
            // then Y. Reading it back returns angles normalized to 0–360, so a Z of 270 here and a
            // Z of -90 produce the same stored rotation.
            HipsBone.localEulerAngles = new Vector3(0f, 0f, 270f);
            //spine1
            Transform spine1 = HipsBone.GetChild(0);
            // Children are found by sibling index, not by name. If HipsBone.GetChild(0) above is
            // not the spine, every spine value below lands on some other bone without any error.
            spine1.localPosition = new Vector3(-0.0519638f, -0.08099176f, -0.1019573f);
            spine1.localEulerAngles = new Vector3(64.82494f, 236.8203f, 77.63126f);
            //spine2
            Transform spine2 = spine1.GetChild(0);
            spine2.localPosition = new Vector3(-0.3599384f, -0.06170982f, 5.330418E-06f);
            // Components such as 3.34877E-05 or -2.460466E-06 degrees leave the bone practically
            // unrotated about X and Y. The negative one reads back as about 359.999998 because of
            // the 0–360 normalization, not because the pose changed.
            spine2.localEulerAngles = new Vector3(3.34877E-05f, -2.460466E-06f, 325.5186f);
            //spine3
            Transform spine3 = spine2.GetChild(0);
            spine3.localPosition = new Vector3(-0.307001f, 0.003248287f, 0.006855614f);
            spine3.localEulerAngles = new Vector3(4.699698f, 342.3479f, 74.46041f);
            //spine4
            Transform spine4 = spine3.GetChild(0);
            // Each spine link is child 0 of the one before it, so spine2, spine3 and spine4 must
            // each sit first among their siblings. A spine with fewer than four links stops here
            // with a GetChild exception.
            spine4.localPosition = new Vector3(-0.1731402f, -1.374632E-06f, 4.470348E-08f);
            spine4.localEulerAngles = new Vector3(5.926319E-05f, 0f, 24.36621f);
            //left_thigh
            Transform left_thigh = HipsBone.GetChild(1);
            // left_thigh is hips child 1 and left_butt below is hips child 2. This branch
            // therefore needs the hips to have at least three children, ordered spine, thigh,
            // butt.
            left_thigh.localPosition = new Vector3(-0.05222322f, 0.03781144f, -0.03040886f);
            left_thigh.localEulerAngles = new Vector3(293.0215f, 247.4879f, 278.8689f);
            //left_shin
            Transform left_shin = left_thigh.GetChild(0);
            left_shin.localPosition = new Vector3(-0.3169474f, 0.06002309f, -4.494138E-06f);
            left_shin.localEulerAngles = new Vector3(1.187064E-06f, 1.007058E-05f, 27.43408f);
            //left_foot
            Transform left_foot = left_shin.GetChild(0);
            // Thigh, shin, foot and toe each descend through child index 0, the same single-chain
            // pattern the spine uses. Changing one bone's values does not move its siblings, only
            // its own sub-tree in world space.
            left_foot.localPosition = new Vector3(-0.3174637f, -0.002404812f, 0.006671259f);
            left_foot.localEulerAngles = new Vector3(353.5867f, 345.1352f, 280.7474f);
            //left_toe
            Transform left_toe = left_foot.GetChild(0);
            left_toe.localPosition = new Vector3(-0.1731401f, 1.363456E-06f, -7.450581E-09f);
            left_toe.localEulerAngles = new Vector3(-5.99859E-05f, 0f, 335.6338f);
            //left_butt
            Transform left_butt = HipsBone.GetChild(2);
            left_butt.localPosition = new Vector3(-0.05744934f, -0.01450352f, -0.0781765f);
            left_butt.localEulerAngles = new Vector3(3.355495f, 9.573531f, 358.3859f);
            //LeftBackThigh
            Transform LeftBackThigh = left_butt.GetChild(0);
            // Components like 3.637979E-11 and -1.490116E-08 are effectively zero next to
            // -0.1276673. This bone therefore sits straight along its parent's local X axis, and
            // only the X value carries its placement.
            LeftBackThigh.localPosition = new Vector3(-0.1276673f, 3.637979E-11f, -1.490116E-08f);
            // LeftBackThigh here and LeftBackShin below turn only about Y, by 359.1924 and 358.778
            // degrees. That is about 0.8 and 1.2 degrees the negative way, so each nearly
            // continues its parent's direction.
            LeftBackThigh.localEulerAngles = new Vector3(0f, 359.1924f, 0f);
            //LeftBackShin
            Transform LeftBackShin = LeftBackThigh.GetChild(0);
            LeftBackShin.localPosition = new Vector3(-0.1149184f, 2.910383E-11f, 0f);
            LeftBackShin.localEulerAngles = new Vector3(0f, 358.778f, 0f);
            //left_fbf
            Transform left_fbf = LeftBackShin.GetChild(0);
            // LeftBackShin has three children read by this branch. Index 0 starts the left_fbf
            // chain here, index 1 is LeftForThigh and index 2 is right_shoulderA, each with its
            // own sub-tree.
            left_fbf.localPosition = new Vector3(-0.165549f, -0.02998237f, 0.1070665f);
            left_fbf.localEulerAngles = new Vector3(25.73687f, 349.4267f, 48.86002f);
            //left_ffa1
            Transform left_ffa1 = left_fbf.GetChild(0);
            left_ffa1.localPosition = new Vector3(-0.1855971f, -0.02112696f, 0.005036572f);
            left_ffa1.localEulerAngles = new Vector3(312.7549f, 324.0866f, 75.71854f);
            //left_ffa2
            Transform left_ffa2 = left_ffa1.GetChild(0);
            left_ffa2.localPosition = new Vector3(-0.2090141f, 0.003688533f, -0.03085332f);
            left_ffa2.localEulerAngles = new Vector3(8.569171f, 68.07755f, 25.07475f);
            //left_ffa3
            Transform left_ffa3 = left_ffa2.GetChild(0);
            left_ffa3.localPosition = new Vector3(-0.2662444f, 0f, -1.192093E-07f);
            left_ffa3.localEulerAngles = new Vector3(358.4114f, 352.1895f, 349.7687f);
            //left_ffa4
            Transform left_ffa4 = left_ffa3.GetChild(0);
            left_ffa4.localPosition = new Vector3(-0.08181554f, -0.01204133f, 0.02999806f);
            left_ffa4.localEulerAngles = new Vector3(280.2454f, 296.7028f, 70.42023f);
            //left_ffatip
            Transform left_ffatip = left_ffa4.GetChild(0);
            left_ffatip.localPosition = new Vector3(-0.03698981f, -1.490116E-08f, 0f);
            left_ffatip.localEulerAngles = new Vector3(359.9145f, 356.1723f, 359.2324f);


            //left_ffb3
            Transform left_ffb3 = left_ffa3.GetChild(1);
            // left_ffa3, three links below left_fbf, is a branching node. Besides child 0
            // (left_ffa4 and its tip), the code reads children 1 through 4 as roots of four short
            // chains, so it must have at least five children.
            left_ffb3.localPosition = new Vector3(-0.08242205f, -0.006685495f, 0.00714761f);
            left_ffb3.localEulerAngles = new Vector3(279.5247f, 260.2327f, 99.20235f);
            //left_ffb4
            Transform left_ffb4 = left_ffb3.GetChild(0);
            left_ffb4.localPosition = new Vector3(-0.04062366f, -1.396984E-08f, 2.384186E-07f);
            left_ffb4.localEulerAngles = new Vector3(359.7976f, 353.7986f, 359.486f);

            //left_ffc3
            Transform left_ffc3 = left_ffa3.GetChild(2);
            left_ffc3.localPosition = new Vector3(-0.07006621f, -0.01011074f, -0.03599965f);
            left_ffc3.localEulerAngles = new Vector3(282.179f, 249.4109f, 107.0145f);
            //left_ffc4
            Transform left_ffc4 = left_ffc3.GetChild(0);
            left_ffc4.localPosition = new Vector3(-0.03542989f, -9.26666E-08f, 0f);
            left_ffc4.localEulerAngles = new Vector3(359.72f, 355.4114f, 359.4705f);

            //left_ffd3
            Transform left_ffd3 = left_ffa3.GetChild(3);
            left_ffd3.localPosition = new Vector3(-0.07574546f, -0.007167697f, -0.01563078f);
            left_ffd3.localEulerAngles = new Vector3(278.2359f, 261.7669f, 98.1935f);
            //left_ffd4
            Transform left_ffd4 = left_ffd3.GetChild(0);
            left_ffd4.localPosition = new Vector3(-0.04465726f, -4.470348E-08f, 0f);
            left_ffd4.localEulerAngles = new Vector3(359.798f, 355.7788f, 359.5053f);

            //left_ffe2
            Transform left_ffe2 = left_ffa3.GetChild(4);
            // GetChild(4) is the highest index read on left_ffa3. The ffe chain under it is three
            // bones deep (ffe2, ffe3, ffe4), while the ffb, ffc and ffd chains stop after two.
            left_ffe2.localPosition = new Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
            left_ffe2.localEulerAngles = new Vector3(299.0878f, 356.7689f, 47.7514f);
            //left_ffe3
            Transform left_ffe3 = left_ffe2.GetChild(0);
            left_ffe3.localPosition = new Vector3(-0.03487182f, 1.490116E-07f, 0f);
            left_ffe3.localEulerAngles = new Vector3(356.8419f, 356.2955f, 340.9843f);
            //left_ffe4
            Transform left_ffe4 = left_ffe3.GetChild(0);
            left_ffe4.localPosition = new Vector3(-0.02966973f, -3.278255E-07f, 1.788139E-07f);
            left_ffe4.localEulerAngles = new Vector3(351.7755f, 9.602501f, 351.0843f);

            //LeftForThigh
            Transform LeftForThigh = LeftBackShin.GetChild(1);
            // LeftForThigh is child 1 of LeftBackShin here. The other table reads its counterpart,
            // RightForThigh, as child 1 of RightBackThigh, one level higher, so each table fits
            // only the hierarchy shape it walks.
            LeftForThigh.localPosition = new Vector3(-0.286568f, 3.534059E-07f, 0.02992152f);
            // With X and Z within about 0.00007 degrees of zero, this is effectively a single turn
            // of 22.51438 degrees about local Y. The same holds for LeftForShin's 16.49739 below.
            LeftForThigh.localEulerAngles = new Vector3(-6.2954E-05f, 22.51438f, -3.856895E-05f);
            //LeftForShin
            Transform LeftForShin =LeftForThigh.GetChild(0);
            LeftForShin.localPosition = new Vector3(-0.1053548f, 2.780935E-09f, -2.531636E-07f);
            LeftForShin.localEulerAngles = new Vector3(-7.431045E-05f, 16.49739f, -1.976823E-05f);


            //foreleg
            Transform foreleg = LeftForShin.GetChild(0);
            // LeftForShin is the widest node in this branch: indices 0 through 10 are read from it
            // directly, so it needs at least eleven children. Inserting or reordering one child
            // shifts every later assignment onto a different bone without an error.
            foreleg.localPosition = new Vector3(-0.05198072f, -0.06288904f, 0.1294018f);
            foreleg.localEulerAngles = new Vector3(74.99976f, 173.2735f, 43.84597f);

            //left_chest
            Transform left_chest = LeftForShin.GetChild(1);
            left_chest.localPosition = new Vector3(-0.05161868f, 0.07460056f, 0.1263434f);
            // The X component 284.9998 is the same tilt as about -75 degrees, the negation of
            // foreleg's 74.99976. The Y components of the two siblings match at about 173.27.
            left_chest.localEulerAngles = new Vector3(284.9998f, 173.2734f, 270f);
            

            //left_sideA
            Transform left_sideA = LeftForShin.GetChild(2);
            left_sideA.localPosition = new Vector3(-0.1463144f, -0.06567477f, 0.1217158f);
            left_sideA.localEulerAngles = new Vector3(74.99981f, 173.2735f, 62.71418f);

            //left_sideB
            Transform left_sideB = LeftForShin.GetChild(3);
            left_sideB.localPosition = new Vector3(-0.1233497f, 0.06590489f, 0.1244272f);
            left_sideB.localEulerAngles = new Vector3(284.9997f, 173.2733f, 357.5076f);

            //upBack_down
            Transform upBack_down = LeftForShin.GetChild(4);
            upBack_down.localPosition = new Vector3(-0.08439846f, -0.05317338f, 0.08694354f);
            upBack_down.localEulerAngles = new Vector3(296.394f, 342.3223f, 94.27438f);
            //upBack_middle1
            Transform upBack_middle1 = LeftForShin.GetChild(5);
            // upBack_middle1 gets exactly the same localPosition as upBack_down, and upBack_up
            // gets exactly the same as upBack_middle2. Each pair shares a pivot and differs only
            // in rotation.
            upBack_middle1.localPosition = new Vector3(-0.08439846f, -0.05317338f, 0.08694354f);
            // With X at 270, which is -90, the local Y and Z turns act about the same axis. A set
            // like (270, 32.91113, 0) may therefore read back from localEulerAngles as a different
            // triple describing the same rotation, so compare rotations rather than stored angles
            // for this bone.
            upBack_middle1.localEulerAngles = new Vector3(270f, 32.91113f, 0f);
            //upBack_middle2
            Transform upBack_middle2 = LeftForShin.GetChild(6);
            upBack_middle2.localPosition = new Vector3(-0.08439985f, 0.05366018f, 0.08694279f);
            upBack_middle2.localEulerAngles = new Vector3(270f, 85.75007f, 0f);
            //upBack_up
            Transform upBack_up = LeftForShin.GetChild(7);
            upBack_up.localPosition = new Vector3(-0.08439985f, 0.05366018f, 0.08694279f);
            upBack_up.localEulerAngles = new Vector3(301.3014f, 173.8996f, 277.8272f);

            //left_shoulderSigh
            Transform left_shoulderSigh = LeftForShin.GetChild(8);
            left_shoulderSigh.localPosition = new Vector3(-0.03004212f, -0.0001138785f, 0.04597264f);
            left_shoulderSigh.localEulerAngles = new Vector3(270f, 138.797f, 0f);
            //left_shoulderB
            Transform left_shoulderB = LeftForShin.GetChild(9);
            left_shoulderB.localPosition = new Vector3(0.007502654f, -0.04324226f, 0.0972126f);
            left_shoulderB.localEulerAngles = new Vector3(48.93791f, 121.0401f, 13.61651f);
            //left_shoulderC
            Transform left_shoulderC = LeftForShin.GetChild(10);
            left_shoulderC.localPosition = new Vector3(-0.002996607f, 0.0457776f, 0.1269617f);
            left_shoulderC.localEulerAngles = new Vector3(310.8734f, 130.7675f, 347.9081f);

            //right_shoulderA
            Transform right_shoulderA = LeftBackShin.GetChild(2);
            // right_shoulderA is child 2 of LeftBackShin. It heads a separate chain of single
            // children through right_shoulderB, right_shoulderC and right_shoulderSigh down to
            // LeftHand and SA_LeftHand.
            right_shoulderA.localPosition = new Vector3(-0.1655494f, 0.02978035f, 0.1070668f);
            right_shoulderA.localEulerAngles = new Vector3(334.2632f, 349.4266f, 314.5634f);

            //right_shoulderB
            Transform right_shoulderB = right_shoulderA.GetChild(0);
            right_shoulderB.localPosition = new Vector3(-0.1750767f, -2.016102E-06f, -2.212228E-06f);
            right_shoulderB.localEulerAngles = new Vector3(43.04386f, 256.5482f, 241.4732f);
            //right_shoulderC
            Transform right_shoulderC = right_shoulderB.GetChild(0);
            right_shoulderC.localPosition = new Vector3(-0.1856897f, -0.04036146f, -0.02374403f);
            right_shoulderC.localEulerAngles = new Vector3(32.32269f, 7.054612f, 300.0829f);
            //right_shoulderSigh
            Transform right_shoulderSigh = right_shoulderC.GetChild(0);
            // right_shoulderSigh's offset of -0.2662443 on X repeats left_ffa3's -0.2662444. From
            // here down, positions in this chain match those of the left_ffa3 sub-tree with the
            // sign of Y flipped.
            right_shoulderSigh.localPosition = new Vector3(-0.2662443f, 0f, 1.043081E-07f);
            right_shoulderSigh.localEulerAngles = new Vector3(1.588633f, 352.1895f, 10.23131f);

            //LeftHand
            Transform LeftHand = right_shoulderSigh.GetChild(0);
            // right_shoulderSigh branches like left_ffa3: child 0 leads to LeftHand and child 1 to
            // 4 each start a short chain. LeftHand's Y of +0.01204133 is the mirror of left_ffa4's
            // -0.01204133.
            LeftHand.localPosition = new Vector3(-0.08181551f, 0.01204133f, 0.02999806f);
            LeftHand.localEulerAngles = new Vector3(79.75455f, 296.7026f, 289.5796f);
            //SA_LeftHand
            Transform SA_LeftHand = LeftHand.GetChild(0);
            SA_LeftHand.localPosition = new Vector3(-0.03698975f, 0f, 0f);
            SA_LeftHand.localEulerAngles = new Vector3(0.08550656f, 356.1723f, 0.767619f);
            //right_shoulderB2
            Transform right_shoulderB2 = right_shoulderSigh.GetChild(1);
            // right_shoulderB2 through right_shoulderC4 reproduce the ffb, ffc, ffd and ffe chains
            // under left_ffa3: the same child indices 1 to 4 and the same chain depths. Editing
            // one side alone breaks that symmetry.
            right_shoulderB2.localPosition = new Vector3(-0.08242214f, 0.006685615f, 0.007147608f);
            right_shoulderB2.localEulerAngles = new Vector3(80.47531f, 260.2328f, 260.7976f);
            //right_shoulderB3
            Transform right_shoulderB3 = right_shoulderB2.GetChild(0);
            right_shoulderB3.localPosition = new Vector3(-0.04062346f, 5.587935E-09f, 0f);
            right_shoulderB3.localEulerAngles = new Vector3(0.2023709f, 353.7986f, 0.5139498f);

            //right_shoulderB4
            Transform right_shoulderB4 = right_shoulderSigh.GetChild(2);
            right_shoulderB4.localPosition = new Vector3(-0.07006618f, 0.01011074f, -0.0359996f);
            right_shoulderB4.localEulerAngles = new Vector3(77.82103f, 249.4108f, 252.9854f);
            //right_shoulderB5
            Transform right_shoulderB5 = right_shoulderB4.GetChild(0);
            right_shoulderB5.localPosition = new Vector3(-0.0354301f, 1.396984E-09f, 0f);
            right_shoulderB5.localEulerAngles = new Vector3(0.2800091f, 355.4114f, 0.5295367f);

            //right_shoulderB6
            Transform right_shoulderB6 = right_shoulderSigh.GetChild(3);
            right_shoulderB6.localPosition = new Vector3(-0.07574543f, 0.007167697f, -0.01563078f);
            right_shoulderB6.localEulerAngles = new Vector3(81.76409f, 261.7672f, 261.8066f);
            //right_shoulderB7
            Transform right_shoulderB7 = right_shoulderB6.GetChild(0);
            right_shoulderB7.localPosition = new Vector3(-0.04465714f, -5.587935E-09f, 0f);
            right_shoulderB7.localEulerAngles = new Vector3(0.2019683f, 355.7788f, 0.4947291f);

            //right_shoulderC2
            Transform right_shoulderC2 = right_shoulderSigh.GetChild(4);
            right_shoulderC2.localPosition = new Vector3(-0.01540938f, 0.02341378f, 0.03159124f);
            right_shoulderC2.localEulerAngles = new Vector3(60.91215f, 356.7688f, 312.2485f);
            //right_shoulderC3
            Transform right_shoulderC3 = right_shoulderC2.GetChild(0);
            right_shoulderC3.localPosition = new Vector3(-0.03487167f, 0f, 5.960464E-08f);
            right_shoulderC3.localEulerAngles = new Vector3(3.158022f, 356.2955f, 19.01573f);
            // right_shoulderC4 is child 0 of right_shoulderC3 and the deepest bone of the chain
            // started at child 4. Its assignments are the last this branch makes before Apply
            // returns.
            Transform right_shoulderC4 = right_shoulderC3.GetChild(0);
            right_shoulderC4.localPosition = new Vector3(-0.02966979f, 2.682209E-07f, 5.960464E-08f);
            right_shoulderC4.localEulerAngles = new Vector3(8.224442f, 9.602464f, 8.915687f);

           
        }
        else
        {
            //hips
            HipsBone.localPosition = new Vector3(-0.01331599f, 0.7370985f, -0.05961594f);
            // Every hips name not starting with "Male" lands here, including an empty name, so
            // this table acts as the default. The GetChild calls that follow show it expects a
            // different sibling layout from the first table.
            HipsBone.localEulerAngles = new Vector3(350.736f, 180.1387f, 269.8086f);
            //spine1
            Transform spine1 = HipsBone.GetChild(0);
            // The spine is reached exactly as in the first table, through hips child 0 and then
            // child 0 of each link. Only the offsets and angles differ.
            spine1.localPosition = new Vector3(-0.04617323f, 0.05801234f, 0.01610185f);
            spine1.localEulerAngles = new Vector3(296.7659f, 284.9603f, 275.9284f);
            //spine2
            Transform spine2 = spine1.GetChild(0);
            spine2.localPosition = new Vector3(-0.3833215f, 5.99395E-06f, 4.567126E-06f);
            spine2.localEulerAngles = new Vector3(6.031496E-05f, -1.51186E-05f, 349.0534f);
            //spine3
            Transform spine3 = spine2.GetChild(0);
            spine3.localPosition = new Vector3(-0.3565977f, -7.179421E-05f, 4.018486E-06f);
            spine3.localEulerAngles = new Vector3(18.20082f, 333.9818f, 57.04248f);
            //spine4
            Transform spine4 = spine3.GetChild(0);
            spine4.localPosition = new Vector3(-0.156381f, 4.470348E-08f, -2.607703E-08f);
            spine4.localEulerAngles = new Vector3(2.115696E-05f, 0.0001146657f, 35.01422f);
            //right_thigh
            Transform right_thigh = HipsBone.GetChild(1);
            // right_thigh uses hips child 1 and right_butt hips child 2, the same indices the
            // first table uses for left_thigh and left_butt.
            right_thigh.localPosition = new Vector3(-0.0457908f, -0.05798935f, 0.01588332f);
            right_thigh.localEulerAngles = new Vector3(68.30414f, 296.2495f, 97.67989f);
            //right_shin
            Transform right_shin = right_thigh.GetChild(0);
            right_shin.localPosition = new Vector3(-0.383323f, -2.261934E-06f, -7.313596E-07f);
            right_shin.localEulerAngles = new Vector3(-4.618683E-05f, -9.314359E-06f, 11.13935f);
            //right_foot
            Transform right_foot = right_shin.GetChild(0);
            right_foot.localPosition = new Vector3(-0.3565822f, 4.36905E-05f, -3.371478E-05f);
            right_foot.localEulerAngles = new Vector3(349.9203f, 333.9436f, 302.9931f);
            //right_toe
            Transform right_toe = right_foot.GetChild(0);
            right_toe.localPosition = new Vector3(-0.156381f, -2.235174E-08f, 0f);
            right_toe.localEulerAngles = new Vector3(-2.679951E-05f, 0.0001522083f, 324.9858f);
            //right_butt
            Transform right_butt = HipsBone.GetChild(2);
            right_butt.localPosition = new Vector3(-0.1239244f, -4.24163E-06f, 0.04192495f);
            right_butt.localEulerAngles = new Vector3(0.026146f, 341.8675f, 0.3027529f);
            //RightBackThigh
            Transform RightBackThigh = right_butt.GetChild(0);
            RightBackThigh.localPosition = new Vector3(-0.09622914f, -1.843846E-06f, 3.226166E-07f);
            RightBackThigh.localEulerAngles = new Vector3(0.3367592f, 10.28738f, 0.01197525f);
            //RightBackShin
            Transform RightBackShin = RightBackThigh.GetChild(0);
            // RightBackShin carries a full three-axis rotation and an off-axis offset.
            // LeftBackShin in the first table turns only about Y.
            RightBackShin.localPosition = new Vector3(-0.1364427f, 0.01916827f, -0.04889587f);
            RightBackShin.localEulerAngles = new Vector3(343.8239f, 199.6957f, 216.5263f);
            //right_fbf
            Transform right_fbf = RightBackShin.GetChild(0);
            // Only child 0 of RightBackShin is read. RightForThigh and right_shoulderA2 hang off
            // RightBackThigh instead, as its children 1 and 2, which is where the two layouts part
            // ways.
            right_fbf.localPosition = new Vector3(-0.1103888f, -6.460356E-09f, 9.195995E-08f);
            right_fbf.localEulerAngles = new Vector3(355.4226f, 26.83088f, 8.293651f);
            //right_ffa1
            Transform right_ffa1 = right_fbf.GetChild(0);
            right_ffa1.localPosition = new Vector3(-0.2226919f, -2.019067E-06f, 1.032955E-05f);
            right_ffa1.localEulerAngles = new Vector3(357.5955f, 4.659356f, 358.1586f);
            //right_ffa2
            Transform right_ffa2 = right_ffa1.GetChild(0);
            right_ffa2.localPosition = new Vector3(-0.2211706f, 7.900179E-06f, -4.348735E-05f);
            right_ffa2.localEulerAngles = new Vector3(354.3969f, 359.0786f, 27.16141f);
            //right_ffa3
            Transform right_ffa3 = right_ffa2.GetChild(0);
            right_ffa3.localPosition = new Vector3(-0.06336003f, -0.01603731f, 0.0109738f);
            right_ffa3.localEulerAngles = new Vector3(291.9943f, 221.3566f, 133.0461f);
            //right_ffa4
            Transform right_ffa4 = right_ffa3.GetChild(0);
            right_ffa4.localPosition = new Vector3(-0.03373384f, 2.50241E-05f, 2.878605E-05f);
            right_ffa4.localEulerAngles = new Vector3(336.1766f, 290.7734f, 32.72798f);
            //right_ffatip
            Transform right_ffatip = right_ffa4.GetChild(0);
            right_ffatip.localPosition = new Vector3(-0.03387171f, -4.097819E-08f, -1.788139E-07f);
            right_ffatip.localEulerAngles = new Vector3(0.00511903f, 1.351282f, 359.9568f);

            //right_ffb3
            Transform right_ffb3 = right_ffa2.GetChild(1);
            // right_ffa2, two links below right_fbf, is the branching node in this table, read at
            // children 0 to 4. The first table branches at left_ffa3, one link deeper.
            right_ffb3.localPosition = new Vector3(-0.05918223f, -0.01903991f, -0.004500035f);
            right_ffb3.localEulerAngles = new Vector3(290.4389f, 217.7915f, 130.1081f);
            //right_ffb4
            Transform right_ffb4 = right_ffb3.GetChild(0);
            right_ffb4.localPosition = new Vector3(-0.03577303f, -0.004151919f, -0.01450177f);
            right_ffb4.localEulerAngles = new Vector3(341.2624f, 287.4182f, 29.96514f);
            // Chains here go one bone deeper than in the first table, for example right_ffb3,
            // right_ffb4 and right_ffb4_001 against left_ffb3 and left_ffb4. If that extra level
            // is absent, GetChild(0) on right_ffb4 throws.
            Transform right_ffb4_001 = right_ffb4.GetChild(0);
            right_ffb4_001.localPosition = new Vector3(-0.03506222f, -2.980232E-08f, 0f);
            right_ffb4_001.localEulerAngles = new Vector3(0.357398f, 4.060235f, 358.8235f);

            //right_ffc3
            Transform right_ffc3 = right_ffa2.GetChild(2);
            right_ffc3.localPosition = new Vector3(-0.04271065f, -0.03044068f, -0.02909664f);
            right_ffc3.localEulerAngles = new Vector3(294.4648f, 224.2639f, 120.255f);
            //right_ffc4
            Transform right_ffc4 = right_ffc3.GetChild(0);
            right_ffc4.localPosition = new Vector3(-0.02672018f, -0.007059406f, -0.01696539f);
            right_ffc4.localEulerAngles = new Vector3(343.0487f, 292.8557f, 30.3299f);
            Transform right_ffc4_001 = right_ffc4.GetChild(0);
            right_ffc4_001.localPosition = new Vector3(-0.02251947f, -1.490116E-08f, 1.192093E-07f);
            right_ffc4_001.localEulerAngles = new Vector3(0.9155124f, 346.9229f, 357.6108f);

            //right_ffd3
            Transform right_ffd3 = right_ffa2.GetChild(3);
            right_ffd3.localPosition = new Vector3(-0.05320157f, -0.02295553f, -0.01814269f);
            right_ffd3.localEulerAngles = new Vector3(302.1198f, 205.1398f, 140.5286f);
            //right_ffd4
            Transform right_ffd4 = right_ffd3.GetChild(0);
            right_ffd4.localPosition = new Vector3(-0.03362831f, -0.002929662f, -0.0204695f);
            right_ffd4.localEulerAngles = new Vector3(334.7312f, 292.3478f, 18.09241f);

            // right_ffd4_001 gives the ffd chain the same three-bone depth as ffb and ffc in this
            // table.
            Transform right_ffd4_001 = right_ffd4.GetChild(0);
            right_ffd4_001.localPosition = new Vector3(-0.03089359f, -3.72529E-08f, 0f);
            right_ffd4_001.localEulerAngles = new Vector3(359.9156f, 355.6659f, 359.9623f);
            

            //right_ffe2
            Transform right_ffe2 = right_ffa2.GetChild(4);
            right_ffe2.localPosition = new Vector3(-0.02622649f, 0.01806355f, 0.01583114f);
            right_ffe2.localEulerAngles = new Vector3(312.3962f, 337.4114f, 81.23994f);
            //right_ffe3
            Transform right_ffe3 = right_ffe2.GetChild(0);
            right_ffe3.localPosition = new Vector3(-0.0164367f, 0.007336909f, -0.01982027f);
            right_ffe3.localEulerAngles = new Vector3(71.93608f, 71.61669f, 30.66126f);
            //right_ffe4
            Transform right_ffe4 = right_ffe3.GetChild(0);
            right_ffe4.localPosition = new Vector3(-0.02632692f, 0f, -1.937151E-07f);
            right_ffe4.localEulerAngles = new Vector3(1.764006f, 358.9874f, 353.1813f);
            // right_ffe4_001 makes the ffe chain four bones deep, one more than the ffe chain in
            // the first table.
            Transform right_ffe4_001 = right_ffe4.GetChild(0);
            right_ffe4_001.localPosition = new Vector3(-0.02559683f, -2.384186E-07f, -1.937151E-07f);
            right_ffe4_001.localEulerAngles = new Vector3(0.0001626235f, 0.8346766f, 9.049998E-05f);

            //RightForThigh
            Transform RightForThigh = RightBackThigh.GetChild(1);
            // RightForThigh is child 1 of RightBackThigh, so it is a sibling of RightBackShin
            // rather than its child as in the first table's layout.
            RightForThigh.localPosition = new Vector3(-0.2268099f, -8.043457E-07f, 1.659206E-09f);
            RightForThigh.localEulerAngles = new Vector3(359.5903f, 328.3973f, 359.4375f);
            //RightForShin
            Transform RightForShin = RightForThigh.GetChild(0);
            RightForShin.localPosition = new Vector3(-0.06577616f, -6.310839E-07f, -1.175543E-08f);
            RightForShin.localEulerAngles = new Vector3(0.2685011f, 351.3463f, 0.5401003f);

            //right_shoulderA
            Transform right_shoulderA = RightForShin.GetChild(0);
            // RightForShin, like LeftForShin, is read at indices 0 through 10 and needs at least
            // eleven children. The slots hold differently named bones, though: index 0 is
            // right_shoulderA here and foreleg there.
            right_shoulderA.localPosition = new Vector3(-0.09961449f, 0.08319351f, -0.1239214f);
            right_shoulderA.localEulerAngles = new Vector3(270f, 308.0557f, 0f);

            //right_chest
            Transform right_chest = RightForShin.GetChild(1);
            right_chest.localPosition = new Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
            // (90, 275.303, 0) sits exactly at the X = ±90 point where Y and Z share an axis, as
            // do right_shoulderSigh and right_shoulderB2 below. Read-back angles may differ from
            // these literals while the rotation is the same.
            right_chest.localEulerAngles = new Vector3(90f, 275.303f, 0f);

            //right_shoulderC
            Transform right_shoulderC = RightForShin.GetChild(2);
            right_shoulderC.localPosition = new Vector3(-0.1732441f, 0.06039495f, -0.1246797f);
            right_shoulderC.localEulerAngles = new Vector3(289.8464f, 5.43846f, 284.8366f);

            //right_shoulderB
            Transform right_shoulderB = RightForShin.GetChild(3);
            right_shoulderB.localPosition = new Vector3(-0.2038115f, -0.0587202f, -0.115401f);
            right_shoulderB.localEulerAngles = new Vector3(69.84629f, 5.169576f, 89.85798f);

            //upBack_up
            Transform upBack_up = RightForShin.GetChild(4);
            // Here the four upBack bones sit at indices 4 to 7 in the order up, middle2, middle1,
            // down, the reverse of the first table. Their positions pair up only approximately,
            // for example upBack_up at Y 0.05627293 and upBack_middle2 at 0.05626475.
            upBack_up.localPosition = new Vector3(-0.1342711f, 0.05627293f, -0.07085209f);
            upBack_up.localEulerAngles = new Vector3(56.95928f, 183.0414f, 255.0668f);
            //upBack_middle2
            Transform upBack_middle2 = RightForShin.GetChild(5);
            upBack_middle2.localPosition = new Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
            upBack_middle2.localEulerAngles = new Vector3(82.82383f, 214.6237f, 270.9308f);
            //upBack_middle1
            Transform upBack_middle1 = RightForShin.GetChild(6);
            upBack_middle1.localPosition = new Vector3(-0.132145f, -0.05684122f, -0.07186766f);
            upBack_middle1.localEulerAngles = new Vector3(82.52911f, 32.81565f, 37.97646f);
            //upBack_down
            Transform upBack_down = RightForShin.GetChild(7);
            upBack_down.localPosition = new Vector3(-0.1343392f, -0.05684333f, -0.07054224f);
            upBack_down.localEulerAngles = new Vector3(77.44126f, 164.6386f, 260.905f);
            //right_shoulderSigh
            Transform right_shoulderSigh = RightForShin.GetChild(8);
            // Indices 8 to 10 are the last children of RightForShin that the code reads.
            right_shoulderSigh.localPosition = new Vector3(-0.06415845f, -0.0004182916f, -0.02542557f);
            right_shoulderSigh.localEulerAngles = new Vector3(90f, 233.9022f, 0f);
            //right_shoulderB
            Transform right_shoulderB2 = RightForShin.GetChild(9);
            right_shoulderB2.localPosition = new Vector3(-0.03163696f, 0.05304861f, -0.1323428f);
            right_shoulderB2.localEulerAngles = new Vector3(270f, 275.1147f, 0f);
            //right_shoulderC
            Transform right_shoulderC2 = RightForShin.GetChild(10);
            right_shoulderC2.localPosition = new Vector3(-0.03094574f, -0.05379879f, -0.1192823f);
            right_shoulderC2.localEulerAngles = new Vector3(68.14149f, 337.9605f, 89.99996f);

            //right_shoulderA2
            Transform right_shoulderA2 = RightBackThigh.GetChild(2);
            // right_shoulderA2 is child 2 of RightBackThigh and heads the chain of single children
            // that ends at RightHand, the same role right_shoulderA has under LeftBackShin in the
            // first table.
            right_shoulderA2.localPosition = new Vector3(-0.1365458f, -0.01876359f, -0.0488f);
            right_shoulderA2.localEulerAngles = new Vector3(23.54105f, 187.117f, 138.291f);

            //right_shoulderB2
            Transform right_shoulderB4 = right_shoulderA2.GetChild(0);
            // The X offsets down this chain, -0.1103916, -0.2226837 and -0.2211477, repeat
            // right_fbf, right_ffa1 and right_ffa2 to within about 0.00003.
            right_shoulderB4.localPosition = new Vector3(-0.1103916f, 1.286646E-06f, 2.199984E-06f);
            right_shoulderB4.localEulerAngles = new Vector3(9.499593f, 28.20317f, 338.2162f);
            //right_shoulderC2
            Transform right_shoulderC4 = right_shoulderB4.GetChild(0);
            right_shoulderC4.localPosition = new Vector3(-0.2226837f, 8.988524E-07f, 4.544649E-06f);
            right_shoulderC4.localEulerAngles = new Vector3(2.309094f, 7.532756f, 1.959579f);
            //right_shoulderSigh2
            Transform right_shoulderSigh2 = right_shoulderC4.GetChild(0);
            right_shoulderSigh2.localPosition = new Vector3(-0.2211477f, -7.032605E-06f, -2.099606E-06f);
            right_shoulderSigh2.localEulerAngles = new Vector3(5.603056f, 359.0786f, 46.65597f);

            //RightHand
            Transform RightHand = right_shoulderSigh2.GetChild(0);
            // right_shoulderSigh2 branches like right_ffa2: child 0 leads to RightHand. Children 1
            // to 3 each start a three-bone chain, and child 4 starts a four-bone chain ending at
            // right_ffa24.
            RightHand.localPosition = new Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
            RightHand.localEulerAngles = new Vector3(67.00132f, 314.1064f, 313.0126f);
            //SA_RightHand
            Transform SA_RightHand = RightHand.GetChild(0);
            // A pure X offset, like many chain-end bones in both tables: the child sits along its
            // parent's local X axis.
            SA_RightHand.localPosition = new Vector3(-0.03372908f, 0f, 0f);
            SA_RightHand.localEulerAngles = new Vector3(1.924474f, 353.1004f, 0.4099381f);
            // SA_RightHand_001 adds a third level under RightHand, one more than the LeftHand
            // chain in the first table, which stops at SA_LeftHand.
            Transform SA_RightHand_001 = SA_RightHand.GetChild(0);
            SA_RightHand_001.localPosition = new Vector3(-0.03387165f, 2.235174E-08f, 0f);
            SA_RightHand_001.localEulerAngles = new Vector3(-0.005098963f, 1.351401f, 0.04319891f);

            //right_shoulderB2
            Transform right_shoulderB6 = right_shoulderSigh2.GetChild(1);
            right_shoulderB6.localPosition = new Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
            right_shoulderB6.localEulerAngles = new Vector3(68.3028f, 318.172f, 323.035f);
            //right_shoulderC2
            Transform right_shoulderC6 = right_shoulderB6.GetChild(0);
            right_shoulderC6.localPosition = new Vector3(-0.0377475f, 7.450581E-09f, 0f);
            right_shoulderC6.localEulerAngles = new Vector3(2.056857f, 350.8769f, 359.4102f);
            Transform right_shoulderC6_001 = right_shoulderC6.GetChild(0);
            right_shoulderC6_001.localPosition = new Vector3(-0.03506213f, 2.235174E-08f, 0f);
            right_shoulderC6_001.localEulerAngles = new Vector3(359.6426f, 4.060324f, 1.176562f);

            //right_shoulderB4
            Transform right_shoulderB8 = right_shoulderSigh2.GetChild(2);
            right_shoulderB8.localPosition = new Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
            right_shoulderB8.localEulerAngles = new Vector3(65.52494f, 308.4178f, 317.9229f);
            //right_shoulderC4
            Transform right_shoulderC8 = right_shoulderB8.GetChild(0);
            right_shoulderC8.localPosition = new Vector3(-0.03311786f, 1.490116E-08f, 0f);
            right_shoulderC8.localEulerAngles = new Vector3(2.606491f, 357.2401f, 356.0821f);
            Transform right_shoulderC8_001 = right_shoulderC8.GetChild(0);
            right_shoulderC8_001.localPosition = new Vector3(-0.02251944f, 7.450581E-09f, 0f);
            right_shoulderC8_001.localEulerAngles = new Vector3(359.0845f, 346.923f, 2.389186f);

            //right_shoulderB6
            Transform right_shoulderB10 = right_shoulderSigh2.GetChild(3);
            right_shoulderB10.localPosition = new Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
            right_shoulderB10.localEulerAngles = new Vector3(72.28222f, 281.0445f, 288.9167f);
            //right_shoulderB7
            Transform right_shoulderB12 = right_shoulderB10.GetChild(0);
            right_shoulderB12.localPosition = new Vector3(-0.03794661f, 0f, 0f);
            right_shoulderB12.localEulerAngles = new Vector3(1.811545f, 356.6592f, 1.032051f);
            Transform right_shoulderB12_001 = right_shoulderB12.GetChild(0);
            right_shoulderB12_001.localPosition = new Vector3(-0.03089374f, 1.490116E-08f, 0f);
            right_shoulderB12_001.localEulerAngles = new Vector3(0.08438176f, 355.6659f, 0.0376933f);
           

            //right_shoulderC2
            Transform right_shoulderC10 = right_shoulderSigh2.GetChild(4);
            // right_shoulderC10, right_shoulderC12, right_ffa12 and right_ffa24 each follow child
            // 0 of the previous bone. The chain mirrors the four-bone ffe chain under right_ffa2
            // with matching X offsets, for example -0.02632698 against -0.02632692.
            right_shoulderC10.localPosition = new Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
            right_shoulderC10.localEulerAngles = new Vector3(16.60527f, 17.73841f, 328.7993f);
            //right_shoulderC3
            Transform right_shoulderC12 = right_shoulderC10.GetChild(0);
            right_shoulderC12.localPosition = new Vector3(-0.02578545f, 0f, -2.980232E-08f);
            right_shoulderC12.localEulerAngles = new Vector3(353.5326f, 346.0081f, 7.646166f);
            //right_ffa1
            Transform right_ffa12 = right_shoulderC12.GetChild(0);
            right_ffa12.localPosition = new Vector3(-0.02632698f, -1.192093E-07f, 1.490116E-08f);
            right_ffa12.localEulerAngles = new Vector3(358.236f, 358.9874f, 6.818637f);
            //right_ffa2
            Transform right_ffa24 = right_ffa12.GetChild(0);
            // This is the last write of the method. Children below right_ffa24, and any child
            // index not read above, keep whatever pose they had.
            right_ffa24.localPosition = new Vector3(-0.02559677f, 2.384186E-07f, -3.129244E-07f);
            right_ffa24.localEulerAngles = new Vector3(-0.0001649281f, 0.8347272f, -4.951889E-05f);
            
        }
    }
}

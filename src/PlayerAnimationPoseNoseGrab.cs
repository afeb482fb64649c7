/// <summary>
/// Poses a bone hierarchy by writing fixed local positions and Euler angles, taken from one of two
/// hard-coded tables, onto bones reached from HipsBone through chains of GetChild indices. The
/// table is chosen once, from whether the root's name begins with "Male", and each branch then
/// walks its own expected tree shape from the root outward. It overrides the empty base Apply, so
/// code holding a PlayerAnimationPoseBase can call Apply on the root and get this pose. No value is
/// read from the bones, nothing is blended or returned, and scale is never written.
/// </summary>
public class PlayerAnimationPoseNoseGrab : PlayerAnimationPoseBase {
	/// <summary>
	/// Every value written is an absolute local value, so calling Apply twice gives the same result
	/// as calling it once. For the touched bones, whatever pose came before is overwritten. A null
	/// HipsBone throws at the name check before any bone changes.
	/// </summary>
	public override void Apply(UnityEngine.Transform HipsBone)
	{
		// StartsWith(string) here is case-sensitive and uses the current culture. A root named
		// "MaleRig" takes this branch, while "male" or "RigMale" falls to the else branch. No
		// other naming is told apart, so every root without the prefix gets the second table.
		if (HipsBone.name.StartsWith("Male"))
		{
			// The root is moved as well as turned, so the rig's whole offset inside its parent is
			// replaced. Here it sits 0.6837 units along the parent's local Y axis.
			HipsBone.localPosition = new UnityEngine.Vector3(0.000116206180f, 0.683677733f, -0.0624907129f);
			// Unity turns these three angles into a rotation applied Z first, then X, then Y.
			// Values outside 0 to 360 are accepted, so -7.84767578e-06 is a tiny offset from zero.
			// Reading localEulerAngles back may return different but equivalent numbers, such as
			// 359.99999 for that Y value.
			HipsBone.localEulerAngles = new UnityEngine.Vector3(330.4988f, -7.84767578e-06f, 299.6062f);

			// Bones are found only by child index. If HipsBone has fewer than three children, or
			// they are in another order, GetChild throws or lands on the wrong bone. A throw
			// leaves the bones set before it changed and the rest untouched.
			UnityEngine.Transform b0 = HipsBone.GetChild(0);
			// Only localPosition and localEulerAngles are written for each bone. localScale, and
			// any child not reached by an index below, keeps its current value.
			b0.localPosition = new UnityEngine.Vector3(-0.0354775099f, -0.0880967229f, -0.00780113833f);
			b0.localEulerAngles = new UnityEngine.Vector3(73.0524826f, 297.301102f, 89.9998322f);

			// b0 to b3 form a straight chain in which each is child 0 of the previous one, so the
			// subtree under HipsBone's first child must be at least four levels deep.
			UnityEngine.Transform b1 = b0.GetChild(0);
			// Chain links put almost all of their offset on local X (here -0.3379), with Y and Z
			// near 1e-08. Changing a link's length therefore means editing mostly the first
			// component.
			b1.localPosition = new UnityEngine.Vector3(-0.337940931f, 5.587935E-09f, -2.98023224E-08f);
			b1.localEulerAngles = new UnityEngine.Vector3(4.11605695e-05f, -9.42406E-06f, 347.103882f);

			UnityEngine.Transform b2 = b1.GetChild(0);
			b2.localPosition = new UnityEngine.Vector3(-0.280660689f, -3.929656E-06f, -4.447184E-06f);
			b2.localEulerAngles = new UnityEngine.Vector3(339.853882f, 312.7521f, 42.4317169f);

			UnityEngine.Transform b3 = b2.GetChild(0);
			b3.localPosition = new UnityEngine.Vector3(-0.173140228f, -1.374632E-06f, 4.470348E-08f);
			b3.localEulerAngles = new UnityEngine.Vector3(5.92631277e-05f, 1.592722E-06f, 24.3662109f);

			// b4 to b7 repeat the four-level chain under HipsBone's second child. Their X offsets
			// (-0.3379, -0.2806, -0.1731) match b1 to b3 within about 5e-05, while their angles
			// differ, so the two chains share lengths but not rotations.
			UnityEngine.Transform b4 = HipsBone.GetChild(1);
			b4.localPosition = new UnityEngine.Vector3(-0.035478f, 0.0878965706f, -0.00780114904f);
			b4.localEulerAngles = new UnityEngine.Vector3(300.912537f, 266.602112f, 209.407486f);

			UnityEngine.Transform b5 = b4.GetChild(0);
			b5.localPosition = new UnityEngine.Vector3(-0.337941122f, 4.454671E-07f, -2.24578E-06f);
			b5.localEulerAngles = new UnityEngine.Vector3(-4.85667E-05f, -2.452454E-05f, 129.383896f);

			UnityEngine.Transform b6 = b5.GetChild(0);
			b6.localPosition = new UnityEngine.Vector3(-0.280614376f, -3.480896E-06f, -7.168148E-07f);
			b6.localEulerAngles = new UnityEngine.Vector3(356.536682f, 18.1606598f, 278.725922f);

			UnityEngine.Transform b7 = b6.GetChild(0);
			b7.localPosition = new UnityEngine.Vector3(-0.17314012f, 1.363456E-06f, -7.450581E-09f);
			b7.localEulerAngles = new UnityEngine.Vector3(-5.998589E-05f, -3.086715E-09f, 335.633789f);

			// Under HipsBone's third child the chain runs b8, b9, b10, and b10 is where it
			// branches. Since each assignment writes only one bone's own local values, the order
			// of the blocks has no effect on the final pose.
			UnityEngine.Transform b8 = HipsBone.GetChild(2);
			b8.localPosition = new UnityEngine.Vector3(-0.0844617188f, 1.75082681E-07f, -0.0506150126f);
			b8.localEulerAngles = new UnityEngine.Vector3(-2.90283E-05f, 30.2815075f, 346.848389f);

			UnityEngine.Transform b9 = b8.GetChild(0);
			b9.localPosition = new UnityEngine.Vector3(-0.127663881f, -1.875565E-07f, 1.177248E-06f);
			b9.localEulerAngles = new UnityEngine.Vector3(5.22558546f, 11.89467f, 337.997894f);

			// b10 must have at least three children: b11 takes index 0, b26 takes index 1 and b39
			// takes index 2.
			UnityEngine.Transform b10 = b9.GetChild(0);
			b10.localPosition = new UnityEngine.Vector3(-0.114914866f, 1.682972E-06f, 3.321413E-06f);
			b10.localEulerAngles = new UnityEngine.Vector3(7.19911098f, 12.6756287f, 350.097809f);

			// b11 to b14 continue as a four-link chain from b10's first child. Unlike a straight
			// link, b11's offset has sizeable Y and Z parts (-0.0300, 0.1071), so it sits to the
			// side of b10 rather than along its X axis.
			UnityEngine.Transform b11 = b10.GetChild(0);
			b11.localPosition = new UnityEngine.Vector3(-0.1655518f, -0.0299808048f, 0.107072537f);
			b11.localEulerAngles = new UnityEngine.Vector3(353.313019f, 332.526062f, 74.3581314f);

			UnityEngine.Transform b12 = b11.GetChild(0);
			b12.localPosition = new UnityEngine.Vector3(-0.175074473f, 1.217076E-06f, 7.848811E-06f);
			b12.localEulerAngles = new UnityEngine.Vector3(333.177185f, 10.3974199f, 47.5038338f);

			UnityEngine.Transform b13 = b12.GetChild(0);
			b13.localPosition = new UnityEngine.Vector3(-0.232663465f, 2.442287E-06f, 5.478124E-06f);
			b13.localEulerAngles = new UnityEngine.Vector3(2.940566f, 23.9149609f, 348.951111f);

			// b14 fans out into five children at indices 0 to 4 (b15, b17, b19, b21, b23). The
			// first four have one further child each and the fifth has two, so b14's subtree holds
			// 12 transforms including b14.
			UnityEngine.Transform b14 = b13.GetChild(0);
			b14.localPosition = new UnityEngine.Vector3(-0.266254485f, -1.245149E-06f, -3.326953E-07f);
			b14.localEulerAngles = new UnityEngine.Vector3(358.411408f, 352.189514f, 341.867279f);

			UnityEngine.Transform b15 = b14.GetChild(0);
			b15.localPosition = new UnityEngine.Vector3(-0.0818155408f, -0.012041331f, 0.0299980584f);
			b15.localEulerAngles = new UnityEngine.Vector3(280.245422f, 296.702789f, 70.4202271f);

			UnityEngine.Transform b16 = b15.GetChild(0);
			b16.localPosition = new UnityEngine.Vector3(-0.0369898081f, -1.490116E-08f, 0f);
			// End links such as b16 have angles near 360 on every axis; 359.9145 is only 0.0855
			// degrees from zero, so these links stay almost aligned with their parent.
			b16.localEulerAngles = new UnityEngine.Vector3(359.9145f, 356.172302f, 359.232422f);

			UnityEngine.Transform b17 = b14.GetChild(1);
			b17.localPosition = new UnityEngine.Vector3(-0.08242205f, -0.006685495f, 0.00714760972f);
			b17.localEulerAngles = new UnityEngine.Vector3(279.5247f, 260.232727f, 99.20236f);

			UnityEngine.Transform b18 = b17.GetChild(0);
			b18.localPosition = new UnityEngine.Vector3(-0.0406236649f, -1.396984E-08f, 2.384186E-07f);
			b18.localEulerAngles = new UnityEngine.Vector3(359.7976f, 353.798615f, 359.486023f);

			UnityEngine.Transform b19 = b14.GetChild(2);
			b19.localPosition = new UnityEngine.Vector3(-0.07006621f, -0.01011074f, -0.0359996518f);
			b19.localEulerAngles = new UnityEngine.Vector3(282.179f, 249.410858f, 107.0145f);

			UnityEngine.Transform b20 = b19.GetChild(0);
			b20.localPosition = new UnityEngine.Vector3(-0.0354298912f, -9.26666E-08f, 0f);
			b20.localEulerAngles = new UnityEngine.Vector3(359.72f, 355.411407f, 359.470489f);

			UnityEngine.Transform b21 = b14.GetChild(3);
			b21.localPosition = new UnityEngine.Vector3(-0.0757454559f, -0.00716769742f, -0.0156307779f);
			b21.localEulerAngles = new UnityEngine.Vector3(278.2359f, 261.7668f, 98.19359f);

			UnityEngine.Transform b22 = b21.GetChild(0);
			b22.localPosition = new UnityEngine.Vector3(-0.0446572564f, -4.470348E-08f, 0f);
			b22.localEulerAngles = new UnityEngine.Vector3(359.797974f, 355.778809f, 359.505310f);

			// b23 starts the only three-level chain under b14. Its X offset of -0.0154 is the
			// smallest among the five siblings, against -0.07 to -0.08 for the others.
			UnityEngine.Transform b23 = b14.GetChild(4);
			b23.localPosition = new UnityEngine.Vector3(-0.0154092f, -0.0234139f, 0.03159124f);
			b23.localEulerAngles = new UnityEngine.Vector3(299.0878f, 356.7689f, 47.7514f);

			UnityEngine.Transform b24 = b23.GetChild(0);
			b24.localPosition = new UnityEngine.Vector3(-0.03487182f, 1.490116E-07f, 0f);
			b24.localEulerAngles = new UnityEngine.Vector3(356.8419f, 356.2955f, 340.9843f);

			UnityEngine.Transform b25 = b24.GetChild(0);
			b25.localPosition = new UnityEngine.Vector3(-0.02966973f, -3.278255E-07f, 1.788139E-07f);
			b25.localEulerAngles = new UnityEngine.Vector3(351.7755f, 9.6025f, 351.0843f);

			// b26 is b10's second child and b27 its only written child. b27 in turn has eleven
			// children, indices 0 to 10, each set once and none reached any deeper.
			UnityEngine.Transform b26 = b10.GetChild(1);
			b26.localPosition = new UnityEngine.Vector3(-0.3021085f, 5.09317E-11f, 0f);
			b26.localEulerAngles = new UnityEngine.Vector3(-8.075852E-05f, 8.137839f, -8.418195E-06f);

			UnityEngine.Transform b27 = b26.GetChild(0);
			b27.localPosition = new UnityEngine.Vector3(-0.105352f, 1.455192E-11f, 0f);
			b27.localEulerAngles = new UnityEngine.Vector3(-8.206208E-05f, 356.7297f, -1.746047E-06f);

			// b28 and b29 mirror each other: X and Z are nearly equal while Y flips sign (-0.0629
			// against 0.0631). Their angles also pair up, 75/90 against 285/270, since 285 equals
			// -75 and 270 equals -90 modulo 360.
			UnityEngine.Transform b28 = b27.GetChild(0);
			b28.localPosition = new UnityEngine.Vector3(-0.051983f, -0.06288889f, 0.1294011f);
			b28.localEulerAngles = new UnityEngine.Vector3(74.99984f, 173.2736f, 90.00023f);

			UnityEngine.Transform b29 = b27.GetChild(1);
			b29.localPosition = new UnityEngine.Vector3(-0.05198312f, 0.06311112f, 0.1294015f);
			b29.localEulerAngles = new UnityEngine.Vector3(284.9998f, 173.2734f, 270f);

			UnityEngine.Transform b30 = b27.GetChild(2);
			b30.localPosition = new UnityEngine.Vector3(-0.1233443f, -0.0656805f, 0.1244268f);
			b30.localEulerAngles = new UnityEngine.Vector3(74.99984f, 173.2736f, 90.00023f);

			UnityEngine.Transform b31 = b27.GetChild(3);
			b31.localPosition = new UnityEngine.Vector3(-0.1233445f, 0.0659027f, 0.1244272f);
			b31.localEulerAngles = new UnityEngine.Vector3(284.9998f, 173.2734f, 270f);

			// b32 and b33 share one localPosition and differ only in their Y angle (85.20929
			// against 64.9615). b34 and b35 do the same at the Y-flipped point, so each pair is
			// two transforms at one point with two headings.
			UnityEngine.Transform b32 = b27.GetChild(4);
			b32.localPosition = new UnityEngine.Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			b32.localEulerAngles = new UnityEngine.Vector3(270f, 85.20929f, 0f);

			UnityEngine.Transform b33 = b27.GetChild(5);
			b33.localPosition = new UnityEngine.Vector3(-0.08440065f, -0.05317605f, 0.08694199f);
			b33.localEulerAngles = new UnityEngine.Vector3(270f, 64.9615f, 0f);

			UnityEngine.Transform b34 = b27.GetChild(6);
			b34.localPosition = new UnityEngine.Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			b34.localEulerAngles = new UnityEngine.Vector3(270f, 64.9615f, 0f);

			UnityEngine.Transform b35 = b27.GetChild(7);
			b35.localPosition = new UnityEngine.Vector3(-0.08440077f, 0.0536589f, 0.08694223f);
			b35.localEulerAngles = new UnityEngine.Vector3(270f, 85.20929f, 0f);

			// b36 is the one child of b27 near Y zero (-0.00011646), while its siblings sit
			// between about 0.052 and 0.066 from zero in Y.
			UnityEngine.Transform b36 = b27.GetChild(8);
			b36.localPosition = new UnityEngine.Vector3(-0.01908016f, -0.00011646f, 0.03513908f);
			b36.localEulerAngles = new UnityEngine.Vector3(270f, 110.0304f, 0f);

			UnityEngine.Transform b37 = b27.GetChild(9);
			b37.localPosition = new UnityEngine.Vector3(-0.009841084f, -0.05202982f, 0.1304652f);
			b37.localEulerAngles = new UnityEngine.Vector3(79.99979f, 173.2735f, 90.00014f);

			UnityEngine.Transform b38 = b27.GetChild(10);
			b38.localPosition = new UnityEngine.Vector3(-0.009841084f, 0.05225205f, 0.1304656f);
			b38.localEulerAngles = new UnityEngine.Vector3(279.9998f, 173.2734f, 270f);

			// b39 nearly mirrors b11 with Y flipped (0.0298 against -0.0300). The chain b39 to b42
			// repeats the link lengths of b12 to b14 to within about 1e-05.
			UnityEngine.Transform b39 = b10.GetChild(2);
			b39.localPosition = new UnityEngine.Vector3(-0.1655568f, 0.02978355f, 0.1070847f);
			b39.localEulerAngles = new UnityEngine.Vector3(331.4231f, 347.1713f, 298.3068f);

			UnityEngine.Transform b40 = b39.GetChild(0);
			b40.localPosition = new UnityEngine.Vector3(-0.1750739f, -3.692679E-06f, 4.426459E-06f);
			b40.localEulerAngles = new UnityEngine.Vector3(358.6629f, 21.55934f, 329.1778f);

			UnityEngine.Transform b41 = b40.GetChild(0);
			b41.localPosition = new UnityEngine.Vector3(-0.2326625f, -2.527193E-06f, 5.577796E-06f);
			b41.localEulerAngles = new UnityEngine.Vector3(357.2952f, 65.29423f, 3.847904f);

			// b42 repeats b14's five-way split at indices 0 to 4, so it needs at least five
			// children; b51 again carries the extra third level (b52, b53).
			UnityEngine.Transform b42 = b41.GetChild(0);
			b42.localPosition = new UnityEngine.Vector3(-0.2662532f, 1.196714E-06f, -3.760663E-06f);
			b42.localEulerAngles = new UnityEngine.Vector3(1.588632f, 352.1895f, 357.3549f);

			UnityEngine.Transform b43 = b42.GetChild(0);
			b43.localPosition = new UnityEngine.Vector3(-0.08182728f, 0.0120409f, 0.02999503f);
			b43.localEulerAngles = new UnityEngine.Vector3(74.76652f, 290.0781f, 283.1117f);

			UnityEngine.Transform b44 = b43.GetChild(0);
			b44.localPosition = new UnityEngine.Vector3(-0.03698975f, 0f, 0f);
			b44.localEulerAngles = new UnityEngine.Vector3(0.08550657f, 356.1723f, 0.767619f);

			// Offsets on this side mirror those under b14 with Y flipped: b17 sits at (-0.0824,
			// -0.0067, 0.0071) and b45 at (-0.0824, 0.0067, 0.0071). Editing one side alone breaks
			// that symmetry.
			UnityEngine.Transform b45 = b42.GetChild(1);
			b45.localPosition = new UnityEngine.Vector3(-0.08243382f, 0.006686266f, 0.007143812f);
			b45.localEulerAngles = new UnityEngine.Vector3(64.90105f, 266.0706f, 266.4232f);

			UnityEngine.Transform b46 = b45.GetChild(0);
			b46.localPosition = new UnityEngine.Vector3(-0.04062346f, 5.587935E-09f, 0f);
			b46.localEulerAngles = new UnityEngine.Vector3(0.2023709f, 353.7986f, 0.5139498f);

			UnityEngine.Transform b47 = b42.GetChild(2);
			b47.localPosition = new UnityEngine.Vector3(-0.07009267f, 0.01011929f, -0.03600979f);
			b47.localEulerAngles = new UnityEngine.Vector3(25.51605f, 264.3721f, 266.0777f);

			UnityEngine.Transform b48 = b47.GetChild(0);
			b48.localPosition = new UnityEngine.Vector3(-0.0354301f, 1.396984E-09f, 0f);
			b48.localEulerAngles = new UnityEngine.Vector3(0.2800091f, 355.4114f, 0.5295367f);

			UnityEngine.Transform b49 = b42.GetChild(3);
			b49.localPosition = new UnityEngine.Vector3(-0.07575806f, 0.007172481f, -0.01563561f);
			b49.localEulerAngles = new UnityEngine.Vector3(45.68136f, 268.679f, 268.3255f);

			UnityEngine.Transform b50 = b49.GetChild(0);
			b50.localPosition = new UnityEngine.Vector3(-0.04465714f, -5.587935E-09f, 0f);
			b50.localEulerAngles = new UnityEngine.Vector3(0.2019683f, 355.7788f, 0.4947291f);

			UnityEngine.Transform b51 = b42.GetChild(4);
			b51.localPosition = new UnityEngine.Vector3(-0.0154186f, 0.02341412f, 0.03158757f);
			b51.localEulerAngles = new UnityEngine.Vector3(39.50916f, 334.8993f, 295.0657f);

			UnityEngine.Transform b52 = b51.GetChild(0);
			b52.localPosition = new UnityEngine.Vector3(-0.03487167f, 0f, 5.960464E-08f);
			b52.localEulerAngles = new UnityEngine.Vector3(3.158022f, 356.2955f, 19.01573f);

			// b53 is the last bone in this branch. 55 transforms are written in all, HipsBone plus
			// b0 to b53.
			UnityEngine.Transform b53 = b52.GetChild(0);
			b53.localPosition = new UnityEngine.Vector3(-0.02966979f, 2.682209E-07f, 5.960464E-08f);
			b53.localEulerAngles = new UnityEngine.Vector3(8.224441f, 9.602464f, 8.915687f);
		}
		else
		{
			// Every other root name uses this second table, which shares no values with the first.
			// Its index paths also differ in shape, so each table only fits a hierarchy laid out
			// as its own branch expects.
			HipsBone.localPosition = new UnityEngine.Vector3(0.002173909f, 0.5628001f, 0.02281988f);
			// The Y angle of 180.0409 turns the root about half a turn relative to the first
			// branch, whose Y angle is about zero.
			HipsBone.localEulerAngles = new UnityEngine.Vector3(19.50393f, 180.0409f, 241.1728f);

			// As in the first branch, b0 to b3 and b4 to b7 are four-level chains under HipsBone's
			// first two children. Here the links are longer, for example -0.3834 and -0.3566
			// against -0.3379 and -0.2807.
			UnityEngine.Transform b0 = HipsBone.GetChild(0);
			b0.localPosition = new UnityEngine.Vector3(-0.04617481f, 0.0580139f, 0.01610405f);
			b0.localEulerAngles = new UnityEngine.Vector3(321.2706f, 280.9604f, 276.3016f);

			UnityEngine.Transform b1 = b0.GetChild(0);
			b1.localPosition = new UnityEngine.Vector3(-0.3834032f, 1.811871E-05f, -1.542319E-05f);
			b1.localEulerAngles = new UnityEngine.Vector3(352.4192f, 352.5922f, 279.3141f);

			UnityEngine.Transform b2 = b1.GetChild(0);
			b2.localPosition = new UnityEngine.Vector3(-0.3566381f, -0.0001568814f, 2.290175E-06f);
			b2.localEulerAngles = new UnityEngine.Vector3(10.63549f, 307.6465f, 66.89538f);

			UnityEngine.Transform b3 = b2.GetChild(0);
			b3.localPosition = new UnityEngine.Vector3(-0.156381f, 4.470348E-08f, -2.607703E-08f);
			b3.localEulerAngles = new UnityEngine.Vector3(2.115696E-05f, 0.0001146657f, 35.01422f);

			UnityEngine.Transform b4 = HipsBone.GetChild(1);
			b4.localPosition = new UnityEngine.Vector3(-0.0457958f, -0.05799495f, 0.0158848f);
			b4.localEulerAngles = new UnityEngine.Vector3(51.74608f, 305.2438f, 54.80268f);

			UnityEngine.Transform b5 = b4.GetChild(0);
			b5.localPosition = new UnityEngine.Vector3(-0.3833573f, 1.26846E-05f, 1.417222E-06f);
			b5.localEulerAngles = new UnityEngine.Vector3(6.77912f, 357.7683f, 130.5678f);

			UnityEngine.Transform b6 = b5.GetChild(0);
			b6.localPosition = new UnityEngine.Vector3(-0.3566044f, 5.326487E-05f, -4.058405E-05f);
			b6.localEulerAngles = new UnityEngine.Vector3(329.888f, 20.29594f, 257.9623f);

			UnityEngine.Transform b7 = b6.GetChild(0);
			b7.localPosition = new UnityEngine.Vector3(-0.156381f, -2.235174E-08f, 0f);
			b7.localEulerAngles = new UnityEngine.Vector3(-2.679951E-05f, 0.0001522083f, 324.9858f);

			// The shape differs from here on: the third child's chain is only b8 and b9 before it
			// branches. So b9, not b10, must have three children: b10 at index 0, b30 at 1 and b43
			// at 2.
			UnityEngine.Transform b8 = HipsBone.GetChild(2);
			b8.localPosition = new UnityEngine.Vector3(-0.1239221f, -1.920279E-06f, 0.04192572f);
			b8.localEulerAngles = new UnityEngine.Vector3(0.1873823f, 308.7313f, 19.81905f);

			UnityEngine.Transform b9 = b8.GetChild(0);
			b9.localPosition = new UnityEngine.Vector3(-0.09623412f, -4.740537E-06f, 3.132126E-06f);
			b9.localEulerAngles = new UnityEngine.Vector3(2.83012f, 324.3865f, 19.79265f);

			UnityEngine.Transform b10 = b9.GetChild(0);
			b10.localPosition = new UnityEngine.Vector3(-0.1364537f, 0.01916213f, -0.04889618f);
			b10.localEulerAngles = new UnityEngine.Vector3(322.0716f, 189.9894f, 204.0905f);

			UnityEngine.Transform b11 = b10.GetChild(0);
			b11.localPosition = new UnityEngine.Vector3(-0.1103934f, 9.611796E-06f, 2.769847E-06f);
			b11.localEulerAngles = new UnityEngine.Vector3(7.700767f, 354.4588f, 63.12199f);

			UnityEngine.Transform b12 = b11.GetChild(0);
			b12.localPosition = new UnityEngine.Vector3(-0.2227284f, 7.044473E-06f, 2.320019E-05f);
			b12.localEulerAngles = new UnityEngine.Vector3(330.1365f, 55.26228f, 325.6954f);

			// b13 fans out into five children like b14 in the first branch, but b14, b17, b20 and
			// b23 each go two more levels down and b26 goes three. That makes 17 transforms in
			// b13's subtree.
			UnityEngine.Transform b13 = b12.GetChild(0);
			b13.localPosition = new UnityEngine.Vector3(-0.2211945f, 1.781139E-06f, -5.122702E-05f);
			b13.localEulerAngles = new UnityEngine.Vector3(354.3969f, 359.0786f, 317.4987f);

			UnityEngine.Transform b14 = b13.GetChild(0);
			b14.localPosition = new UnityEngine.Vector3(-0.06335342f, -0.0160355f, 0.0109797f);
			b14.localEulerAngles = new UnityEngine.Vector3(286.1304f, 148.3567f, 203.0531f);

			UnityEngine.Transform b15 = b14.GetChild(0);
			b15.localPosition = new UnityEngine.Vector3(-0.03373384f, 2.50241E-05f, 2.878605E-05f);
			b15.localEulerAngles = new UnityEngine.Vector3(336.1766f, 290.7734f, 32.72798f);

			UnityEngine.Transform b16 = b15.GetChild(0);
			b16.localPosition = new UnityEngine.Vector3(-0.03387171f, -4.097819E-08f, -1.788139E-07f);
			b16.localEulerAngles = new UnityEngine.Vector3(0.00511903f, 1.351282f, 359.9568f);

			UnityEngine.Transform b17 = b13.GetChild(1);
			b17.localPosition = new UnityEngine.Vector3(-0.05891924f, -0.01989874f, -0.004227775f);
			b17.localEulerAngles = new UnityEngine.Vector3(286.8624f, 141.7209f, 203.1547f);

			// Second-level links here, such as b18, carry noticeable Y and Z offsets (-0.0042,
			// -0.0145). They are not straight extensions along their parent's X axis as in the
			// first branch.
			UnityEngine.Transform b18 = b17.GetChild(0);
			b18.localPosition = new UnityEngine.Vector3(-0.03577303f, -0.004151919f, -0.01450177f);
			b18.localEulerAngles = new UnityEngine.Vector3(341.2624f, 287.4182f, 29.96514f);

			UnityEngine.Transform b19 = b18.GetChild(0);
			b19.localPosition = new UnityEngine.Vector3(-0.03506222f, -2.980232E-08f, 0f);
			b19.localEulerAngles = new UnityEngine.Vector3(0.357398f, 4.060235f, 358.8235f);

			UnityEngine.Transform b20 = b13.GetChild(2);
			b20.localPosition = new UnityEngine.Vector3(-0.04525667f, -0.03587205f, -0.02798837f);
			b20.localEulerAngles = new UnityEngine.Vector3(286.0576f, 158.1868f, 183.4877f);

			UnityEngine.Transform b21 = b20.GetChild(0);
			b21.localPosition = new UnityEngine.Vector3(-0.02672018f, -0.007059406f, -0.01696539f);
			b21.localEulerAngles = new UnityEngine.Vector3(343.0487f, 292.8557f, 30.3299f);

			UnityEngine.Transform b22 = b21.GetChild(0);
			b22.localPosition = new UnityEngine.Vector3(-0.02251947f, -1.490116E-08f, 1.192093E-07f);
			b22.localEulerAngles = new UnityEngine.Vector3(0.9155123f, 346.9229f, 357.6108f);

			UnityEngine.Transform b23 = b13.GetChild(3);
			b23.localPosition = new UnityEngine.Vector3(-0.05335999f, -0.02534371f, -0.01751979f);
			b23.localEulerAngles = new UnityEngine.Vector3(297.8154f, 160.2302f, 184.9441f);

			UnityEngine.Transform b24 = b23.GetChild(0);
			b24.localPosition = new UnityEngine.Vector3(-0.03362831f, -0.002929662f, -0.0204695f);
			b24.localEulerAngles = new UnityEngine.Vector3(334.7312f, 292.3478f, 18.09241f);

			UnityEngine.Transform b25 = b24.GetChild(0);
			b25.localPosition = new UnityEngine.Vector3(-0.03089359f, -3.72529E-08f, 0f);
			b25.localEulerAngles = new UnityEngine.Vector3(359.9156f, 355.6659f, 359.9623f);

			UnityEngine.Transform b26 = b13.GetChild(4);
			b26.localPosition = new UnityEngine.Vector3(-0.02750469f, 0.01947714f, 0.01528006f);
			b26.localEulerAngles = new UnityEngine.Vector3(312.9919f, 335.6962f, 84.36521f);

			UnityEngine.Transform b27 = b26.GetChild(0);
			b27.localPosition = new UnityEngine.Vector3(-0.0164367f, 0.007336909f, -0.01982027f);
			b27.localEulerAngles = new UnityEngine.Vector3(71.93612f, 71.61679f, 30.66133f);

			UnityEngine.Transform b28 = b27.GetChild(0);
			b28.localPosition = new UnityEngine.Vector3(-0.02632692f, 0f, -1.937151E-07f);
			b28.localEulerAngles = new UnityEngine.Vector3(1.764006f, 358.9874f, 353.1813f);

			UnityEngine.Transform b29 = b28.GetChild(0);
			b29.localPosition = new UnityEngine.Vector3(-0.02559683f, -2.384186E-07f, -1.937151E-07f);
			b29.localEulerAngles = new UnityEngine.Vector3(0.0001626235f, 0.8346766f, 9.049998E-05f);

			// b30 and its single written child b31 match b26 and b27 of the first branch, and b31
			// again has eleven children, indices 0 to 10, none reached any deeper.
			UnityEngine.Transform b30 = b9.GetChild(1);
			b30.localPosition = new UnityEngine.Vector3(-0.2268119f, -1.579412E-06f, 4.638005E-07f);
			b30.localEulerAngles = new UnityEngine.Vector3(0.02317685f, 6.371654f, 359.3044f);

			UnityEngine.Transform b31 = b30.GetChild(0);
			b31.localPosition = new UnityEngine.Vector3(-0.06577649f, -2.805213E-07f, 8.081167E-08f);
			b31.localEulerAngles = new UnityEngine.Vector3(0.004425475f, 17.35898f, 0.6031411f);

			UnityEngine.Transform b32 = b31.GetChild(0);
			b32.localPosition = new UnityEngine.Vector3(-0.09961247f, 0.07835484f, -0.1239182f);
			// With X at exactly 270 or 90, Unity's Euler conversion cannot tell Y and Z apart.
			// Those two values may read back redistributed even though the rotation is the one
			// written.
			b32.localEulerAngles = new UnityEngine.Vector3(270f, 275.303f, 0f);

			UnityEngine.Transform b33 = b31.GetChild(1);
			b33.localPosition = new UnityEngine.Vector3(-0.09970737f, -0.07901977f, -0.1234854f);
			b33.localEulerAngles = new UnityEngine.Vector3(90f, 275.303f, 0f);

			UnityEngine.Transform b34 = b31.GetChild(2);
			b34.localPosition = new UnityEngine.Vector3(-0.196823f, 0.0582141f, -0.1163636f);
			b34.localEulerAngles = new UnityEngine.Vector3(289.8464f, 5.438489f, 269.8558f);

			UnityEngine.Transform b35 = b31.GetChild(3);
			b35.localPosition = new UnityEngine.Vector3(-0.1968933f, -0.05872057f, -0.116042f);
			b35.localEulerAngles = new UnityEngine.Vector3(69.84629f, 5.169578f, 89.85798f);

			// b36 and b37 are close in position but differ in angle, as are b38 and b39. Unlike
			// the matching pairs in the first branch, they sit about 0.001 to 0.002 apart in X and
			// Z.
			UnityEngine.Transform b36 = b31.GetChild(4);
			b36.localPosition = new UnityEngine.Vector3(-0.1342725f, 0.05626973f, -0.07085216f);
			b36.localEulerAngles = new UnityEngine.Vector3(90f, 273.0414f, 0f);

			UnityEngine.Transform b37 = b31.GetChild(5);
			b37.localPosition = new UnityEngine.Vector3(-0.1320767f, 0.05626475f, -0.07218218f);
			b37.localEulerAngles = new UnityEngine.Vector3(82.82383f, 214.6237f, 270.9308f);

			UnityEngine.Transform b38 = b31.GetChild(6);
			b38.localPosition = new UnityEngine.Vector3(-0.1321449f, -0.05684463f, -0.07187116f);
			b38.localEulerAngles = new UnityEngine.Vector3(82.52913f, 32.81576f, 89.10806f);

			UnityEngine.Transform b39 = b31.GetChild(7);
			b39.localPosition = new UnityEngine.Vector3(-0.1343406f, -0.05683965f, -0.07054114f);
			b39.localEulerAngles = new UnityEngine.Vector3(90f, 273.0414f, 0f);

			UnityEngine.Transform b40 = b31.GetChild(8);
			b40.localPosition = new UnityEngine.Vector3(-0.06415534f, -0.0004153606f, -0.0254265f);
			b40.localEulerAngles = new UnityEngine.Vector3(90f, 250.5502f, 0f);

			UnityEngine.Transform b41 = b31.GetChild(9);
			b41.localPosition = new UnityEngine.Vector3(-0.05683887f, 0.05305026f, -0.1300859f);
			b41.localEulerAngles = new UnityEngine.Vector3(270f, 275.303f, 0f);

			UnityEngine.Transform b42 = b31.GetChild(10);
			b42.localPosition = new UnityEngine.Vector3(-0.05690324f, -0.05380107f, -0.1297921f);
			b42.localEulerAngles = new UnityEngine.Vector3(90f, 275.303f, 0f);

			// b43 mirrors b10 with Y flipped (-0.0188 against 0.0192). b43 to b46 form the
			// four-link chain that leads to a second five-way split under b46.
			UnityEngine.Transform b43 = b9.GetChild(2);
			b43.localPosition = new UnityEngine.Vector3(-0.1365514f, -0.01876502f, -0.04880038f);
			b43.localEulerAngles = new UnityEngine.Vector3(23.54104f, 187.117f, 132.5275f);

			UnityEngine.Transform b44 = b43.GetChild(0);
			b44.localPosition = new UnityEngine.Vector3(-0.1104207f, 1.384888E-06f, 1.719512E-05f);
			b44.localEulerAngles = new UnityEngine.Vector3(50.83754f, 54.47249f, 359.7928f);

			UnityEngine.Transform b45 = b44.GetChild(0);
			b45.localPosition = new UnityEngine.Vector3(-0.2227215f, -2.505222E-05f, -7.244931E-06f);
			b45.localEulerAngles = new UnityEngine.Vector3(58.13902f, 3.806846f, 340.6218f);

			UnityEngine.Transform b46 = b45.GetChild(0);
			b46.localPosition = new UnityEngine.Vector3(-0.2211925f, 1.38118E-05f, -2.463591E-05f);
			b46.localEulerAngles = new UnityEngine.Vector3(325.2179f, 9.512615f, 359.203f);

			UnityEngine.Transform b47 = b46.GetChild(0);
			b47.localPosition = new UnityEngine.Vector3(-0.06527537f, 0.01527917f, 0.01108921f);
			b47.localEulerAngles = new UnityEngine.Vector3(67.00133f, 314.1064f, 313.0126f);

			UnityEngine.Transform b48 = b47.GetChild(0);
			b48.localPosition = new UnityEngine.Vector3(-0.03373174f, -7.323991E-07f, 1.61845E-06f);
			b48.localEulerAngles = new UnityEngine.Vector3(1.646896f, 307.8857f, 358.9231f);

			UnityEngine.Transform b49 = b48.GetChild(0);
			b49.localPosition = new UnityEngine.Vector3(-0.03387165f, 2.235174E-08f, 0f);
			b49.localEulerAngles = new UnityEngine.Vector3(-0.005098963f, 1.351401f, 0.04319889f);

			// b46's children follow b13's index layout but are not simple mirrors of it. b50 sits
			// at (-0.0642, 0.0098, -0.0042) and b17 at (-0.0589, -0.0199, -0.0042), so one side
			// cannot be derived from the other by flipping a sign.
			UnityEngine.Transform b50 = b46.GetChild(1);
			b50.localPosition = new UnityEngine.Vector3(-0.06415993f, 0.009833932f, -0.00423938f);
			b50.localEulerAngles = new UnityEngine.Vector3(68.3028f, 318.172f, 323.035f);

			UnityEngine.Transform b51 = b50.GetChild(0);
			b51.localPosition = new UnityEngine.Vector3(-0.03895999f, 0.0001851329f, -0.001988768f);
			b51.localEulerAngles = new UnityEngine.Vector3(357.6168f, 305.8981f, 0.3248563f);

			UnityEngine.Transform b52 = b51.GetChild(0);
			b52.localPosition = new UnityEngine.Vector3(-0.03506213f, 2.235174E-08f, 0f);
			b52.localEulerAngles = new UnityEngine.Vector3(359.6426f, 4.060324f, 1.176562f);

			UnityEngine.Transform b53 = b46.GetChild(2);
			b53.localPosition = new UnityEngine.Vector3(-0.05284822f, 0.006101727f, -0.03363663f);
			b53.localEulerAngles = new UnityEngine.Vector3(65.52494f, 308.4178f, 317.9229f);

			UnityEngine.Transform b54 = b53.GetChild(0);
			b54.localPosition = new UnityEngine.Vector3(-0.03177121f, -0.0004657442f, 0.01209943f);
			b54.localEulerAngles = new UnityEngine.Vector3(355.6287f, 312.5836f, 358.4121f);

			UnityEngine.Transform b55 = b54.GetChild(0);
			b55.localPosition = new UnityEngine.Vector3(-0.02251944f, 7.450581E-09f, 0f);
			b55.localEulerAngles = new UnityEngine.Vector3(359.0845f, 346.923f, 2.389186f);

			UnityEngine.Transform b56 = b46.GetChild(3);
			b56.localPosition = new UnityEngine.Vector3(-0.06094247f, 0.005939901f, -0.01878726f);
			b56.localEulerAngles = new UnityEngine.Vector3(72.28222f, 281.0445f, 288.9167f);

			UnityEngine.Transform b57 = b56.GetChild(0);
			b57.localPosition = new UnityEngine.Vector3(-0.03768949f, 0.0002695317f, 0.001610875f);
			b57.localEulerAngles = new UnityEngine.Vector3(0.9498545f, 312.6268f, 10.37551f);

			UnityEngine.Transform b58 = b57.GetChild(0);
			b58.localPosition = new UnityEngine.Vector3(-0.03089374f, 1.490116E-08f, 0f);
			b58.localEulerAngles = new UnityEngine.Vector3(0.08438176f, 355.6659f, 0.0376933f);

			// b59 starts the one three-level chain under b46 (b60, b61, b62), matching the extra
			// depth of b26 under b13.
			UnityEngine.Transform b59 = b46.GetChild(4);
			b59.localPosition = new UnityEngine.Vector3(-0.01495948f, 0.01792324f, 0.01618659f);
			b59.localEulerAngles = new UnityEngine.Vector3(16.60527f, 17.73841f, 328.7993f);

			UnityEngine.Transform b60 = b59.GetChild(0);
			b60.localPosition = new UnityEngine.Vector3(-0.02578545f, 0f, -2.980232E-08f);
			b60.localEulerAngles = new UnityEngine.Vector3(353.5326f, 346.0081f, 7.646166f);

			UnityEngine.Transform b61 = b60.GetChild(0);
			b61.localPosition = new UnityEngine.Vector3(-0.02632698f, -1.192093E-07f, 1.490116E-08f);
			b61.localEulerAngles = new UnityEngine.Vector3(358.236f, 358.9874f, 6.818637f);

			// b62 is the last bone written: 64 transforms in total, HipsBone plus b0 to b62. None
			// of these values depend on the rig's current state.
			UnityEngine.Transform b62 = b61.GetChild(0);
			b62.localPosition = new UnityEngine.Vector3(-0.02559677f, 2.384186E-07f, -3.129244E-07f);
			b62.localEulerAngles = new UnityEngine.Vector3(-0.0001649281f, 0.8347272f, -4.951889E-05f);
		}
	}
}

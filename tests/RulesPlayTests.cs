// Rules of play helpers: UtilityGUI text, dart scores on the Darts scene's board and the pose lerpers on
// a small rig built in the test.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesPlayTests
{
	[Fact]
	public void TimeStringShowsMinutesSecondsAndHundredths()
	{
		// 125.678 s is 2 minutes and 5 seconds, and .678 shows as 67, so hundredths are cut off
		// rather than rounded.
		Assert.Equal("02:05:67", UtilityGUI.GetTimeString(125.678f));
		Assert.Equal("00:01:06", UtilityGUI.GetTimeString(1.0625f));
		// 6000 s shows as 100 minutes; minutes do not roll over into hours.
		Assert.Equal("100:00:00", UtilityGUI.GetTimeString(6000f));
	}

	[Fact]
	public void RankIsOneBasedWithItsSuffix()
	{
		// The input is a zero-based index, so "0" becomes "1st" and "10" becomes "11th".
		Assert.Equal(new[] { "1st", "2nd", "3rd", "4th", "11th" }, new[] { "0", "1", "2", "3", "10" }.Select(UtilityGUI.FormatRank));
		// A value that is not a number throws FormatException.
		Assert.Throws<FormatException>(delegate { UtilityGUI.FormatRank("first"); });
	}

	[Fact]
	public void CleanUpStringKeepsNameCharactersAndCutsAt75()
	{
		// The apostrophe, semicolon, slash, '#' and '!' are dropped; letters (including ü),
		// digits, spaces, '<', '>' and ".@_*+$-" are kept.
		Assert.Equal("Jos name <b>x<b> 1 e.@_*+$-ü", UtilityGUI.CleanUpString("Jo's name; <b>x</b> #1 e.@_*+$-ü!"));
		// The 81-character input comes back as exactly 75 characters.
		Assert.Equal(new string('a', 75), UtilityGUI.CleanUpString(new string('a', 80) + "!"));
	}

	// ---- darts: the board of the Darts scene (20 sectors of 18 degrees, 20 at the top), scored on its own axes

	static Dartboard SceneBoard()
	{
		// Loads the scene again for each call, so each score comes from a fresh board.
		TestSetup.Load("Darts");
		return GameObject.Find("Dartboard").GetComponent<Dartboard>();
	}

	/// <summary>A dart touching the board at an angle (clockwise from the top) and distance from the centre.</summary>
	static void Throw(Dartboard board, string dart, float angle, float dist)
	{
		GameObject go = new GameObject(dart);
		// Turns the board's forward axis by the angle about its Y axis and scales it by the
		// distance in the board's local units. TransformPoint then places the result on the board
		// in world space.
		go.transform.position = board.transform.TransformPoint(Quaternion.Euler(0, angle, 0) * Vector3.forward * dist);
		go.AddComponent<BoxCollider>().size = Vector3.one * 0.01f;
		// A small collider and a rigidbody without gravity keep the dart in place while Unity
		// reports its contact with the board.
		go.AddComponent<Rigidbody>().useGravity = false;
		// One frame lets the board register the contact; destroying the dart and running another
		// frame clears it before the next throw.
		Engine.Frame();
		UnityEngine.Object.Destroy(go);
		Engine.Frame();
	}

	static Dartboard.Result Score(string dart, float angle, float dist)
	{
		Dartboard board = SceneBoard();
		Throw(board, dart, angle, dist);
		return board.PlayerResult;
	}

	[Fact]
	public void DartScoresNumberTimesRingWithBullsAndMisses()
	{
		// On the standard layout, 0 degrees lies in sector 20, 90 in sector 6 and -90 in sector
		// 11. At 90 degrees, 0.95 is the double ring (12) and 0.6 the triple ring (18); 0.3 and
		// 0.8 are single areas.
		Dartboard.Result bullsEye = Score("Dart", 0, 0.02f), bull = Score("Dart", 0, 0.1f), single = Score("Dart", -90, 0.3f);
		Dartboard.Result twice = Score("Dart", 90, 0.95f), thrice = Score("Dart", 90, 0.6f), outer = Score("Dart", -90, 0.8f);
		Assert.Equal(new[] { 50, 25, 11, 12, 18, 11 }, new[] { bullsEye.Score, bull.Score, single.Score, twice.Score, thrice.Score, outer.Score });
		Assert.Equal(new[] { " - GREAT! -> Bull's Eye <-", " - Bull", "", " - Double 6", " - Triple 6" },
			new[] { bullsEye.ToString(), bull.ToString(), single.ToString(), twice.ToString(), thrice.ToString() });
		// A touch beyond the board's radius, or by an object not named Dart, leaves PlayerResult
		// null.
		Assert.Null(Score("Dart", 0, 1.1f));
		Assert.Null(Score("Alrotia_Hand", 0, 0.02f));

		// only the first hit counts
		Dartboard board = SceneBoard();
		Throw(board, "Dart", 180, 0.3f);
		Throw(board, "Dart", 0, 0.02f);
		// The first dart at 180 degrees lands in sector 3; the bull's eye that follows does not
		// replace that score.
		Assert.Equal(3, board.PlayerResult.Score);
	}

	// ---- poses on a small rig: hips with spine (and head) and a leg

	static Transform Bone(string name, Transform parent, Vector3 local)
	{
		Transform bone = new GameObject(name).transform;
		bone.parent = parent;
		bone.localPosition = local;
		return bone;
	}

	static Transform Rig()
	{
		Transform hips = Bone("Male_Hips", null, Vector3.zero);
		// Child 0 of the hips is the spine, which carries the head; child 1 is the leg.
		Bone("Male_Head", Bone("Male_Spine", hips, new Vector3(0, 1, 0)), new Vector3(0, 0.5f, 0));
		Bone("Male_Leg", hips, new Vector3(0.2f, -1, 0));
		return hips;
	}

	/// <summary>A lerper from the rig with the hips at height a to the same rig with the hips at height b.</summary>
	static PlayerAnimationPoseLerper Lerper(Transform hips, float a, float b)
	{
		PlayerAnimationPoseLerper lerper = new PlayerAnimationPoseLerper();
		hips.localPosition = new Vector3(0, a, 0);
		// SetStartPose records the first pose and SetPose records the second, so the hips must be
		// moved in between.
		lerper.SetStartPose(hips);
		hips.localPosition = new Vector3(0, b, 0);
		lerper.SetPose(false, hips);
		return lerper;
	}

	[Fact]
	public void PoseLerperBlendsEveryBoneFromPoseAToPoseBOverItsDuration()
	{
		TestSetup.Fresh();
		Transform hips = Rig(), spine = hips.GetChild(0), head = spine.GetChild(0);
		PlayerAnimationPoseLerper lerper = new PlayerAnimationPoseLerper();
		lerper.SetStartPose(hips);
		hips.localPosition = new Vector3(0, 4, 0);
		spine.localRotation = Quaternion.Euler(0, 0, 90);
		head.localPosition = new Vector3(0, 1.5f, 0);
		lerper.SetPose(false, hips);

		lerper.Apply(hips, 0.25f);
		// A quarter of the way from 0 to 4 gives 1; the head goes from 0.5 to 1.5 and reaches
		// 0.75.
		Assert.Equal(1f, hips.localPosition.y, 4);
		Assert.Equal(0.75f, head.localPosition.y, 4);
		Assert.True(Quaternion.Lerp(Quaternion.identity, Quaternion.Euler(0, 0, 90), 0.25f) == spine.localRotation);

		lerper.Start(1f);
		float start = Time.time;
		Engine.Run(0.5f);
		// Over a duration of 1 s, Update returns true while the blend runs and sets the hips to 4
		// times the elapsed time.
		Assert.True(lerper.Update(hips));
		Assert.Equal(4f * (Time.time - start), hips.localPosition.y, 3);
		Assert.False(lerper.IsFinished());
		Engine.Run(0.6f);
		// After 1.1 s in total the blend is over; Update returns false and the rig sits exactly at
		// the target pose.
		Assert.False(lerper.Update(hips));
		Assert.True(lerper.IsFinished());
		Assert.Equal(4f, hips.localPosition.y);
		Assert.True(Quaternion.Euler(0, 0, 90) == spine.localRotation);

		// a rig whose child count changed keeps the new pose of this bone only
		Bone("Male_Tail", hips, Vector3.zero);
		Engine.Log.Clear();
		hips.localPosition = Vector3.zero;
		head.localPosition = Vector3.zero;
		lerper.SetPose(false, hips);
		// The hips now have three children against two before, so SetPose logs an error.
		Assert.Contains("Error: PlayerAnimationPoseLerper: SetPoseA: child count differs from prior pose!", Engine.Log);
		lerper.Apply(hips, 1);
		// Only the hips take the new pose (0); the head keeps the earlier target of 1.5 rather
		// than its new 0.
		Assert.Equal(new[] { 0f, 1.5f }, new[] { hips.localPosition.y, head.localPosition.y });
	}

	[Fact]
	public void PoseSequencePlaysEachSegmentInTurnAndEndsOnTheLastPose()
	{
		TestSetup.Fresh();
		Transform hips = Rig();
		PlayerAnimationPoseLerperSeq seq = new PlayerAnimationPoseLerperSeq();
		// The first segment goes from 0 to 2 in 0.5 s and the second from 2 to 3 in 1 s; Apply on
		// its own jumps to the last pose.
		seq.AddPose(Lerper(hips, 0, 2), 0.5f);
		seq.AddPose(Lerper(hips, 2, 3), 1f);
		seq.Apply(hips);
		Assert.Equal(3f, hips.localPosition.y);

		hips.localPosition = new Vector3(0, -7, 0);
		// The new start pose of -7 replaces the start of the first segment.
		seq.SetStartPose(hips);
		// The argument 99 does not change the timing; the trace below follows the segments' own
		// durations.
		seq.Start(99f);
		float start = Time.time;
		Engine.Run(0.2f);
		Assert.True(seq.Update(hips));
		// After 0.2 s the hips are 0.2 / 0.5 of the way from -7 to 2, about -3.4.
		Assert.Equal(-7f + 9f * (Time.time - start) / 0.5f, hips.localPosition.y, 3);
		Engine.Run(0.5f);
		Assert.True(seq.Update(hips));
		// In the second segment the hips rise one unit per second from 2.
		Assert.Equal(2f + (Time.time - start - 0.5f), hips.localPosition.y, 3);
		Engine.Run(1f);
		Assert.False(seq.Update(hips));
		Assert.True(seq.IsFinished());
		Assert.Equal(3f, hips.localPosition.y);
	}

	[Fact]
	public void PoseSaverRestoresTheLocalPoseOfEveryBone()
	{
		TestSetup.Fresh();
		Transform rider = new GameObject("Rider").transform;
		Transform hips = Rig();
		hips.parent = rider;
		Transform head = hips.GetChild(0).GetChild(0);
		head.localScale = new Vector3(2, 2, 2);
		// The saver records the local position, rotation and scale of every bone, including the
		// head's doubled scale.
		PlayerAnimationPoseSaver pose = new PlayerAnimationPoseSaver(hips);

		rider.position = new Vector3(10, 0, 0);
		hips.localPosition = new Vector3(0, 3, 0);
		head.localPosition = Vector3.zero;
		head.localRotation = Quaternion.Euler(0, 90, 0);
		head.localScale = Vector3.one;
		pose.Apply(hips);
		// Restoring the hips' local position of zero puts them back at the rider's world position
		// of (10, 0, 0).
		Assert.True(hips.position == new Vector3(10, 0, 0));
		Assert.True(head.localPosition == new Vector3(0, 0.5f, 0));
		Assert.True(head.localRotation == Quaternion.identity);
		Assert.True(head.localScale == new Vector3(2, 2, 2));
	}
}

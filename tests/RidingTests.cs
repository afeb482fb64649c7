// The riding jobs (issue 6): the rider's control, poses, skills and tricks, each through a level
// scene and the keyboard device as the text screen drives them; then the trick rules.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RidingTests
{
	// ---------------------------------------------------------------- helpers

	static void Play(string level) { TestSetup.Load(level); }
	static void Offline(int missionsDone) { TestSetup.Offline(missionsDone); }
	static void Do(string command) { TestSetup.Do(command); }
	static bool Has(string text) { return TestSetup.Has(text); }
	static void Shows(params string[] texts) { TestSetup.Shows(texts); }
	static GameObject Rider() { return GameObject.FindWithTag("Player"); }
	static PlayerController Player() { return Rider().GetComponent<PlayerController>(); }
	static float Speed() { Vector3 v = Rider().rigidbody.velocity; return new Vector2(v.x, v.z).magnitude; }
	static int HudScore() { return int.Parse(GUI.Controls.Find(c => c.Text.StartsWith("SCORE: ")).Text.Substring(7)); }
	static string Summary() { return GUI.Controls.Find(c => c.Text.StartsWith("Score: ")).Text; }

	/// <summary>Runs frame by frame until the rider is back on the ground.</summary>
	static void Land()
	{
		for (int i = 0; i < 200 && Player().State != PlayerState.Ground; i++) Engine.Run(0.02f);
		Assert.Equal(PlayerState.Ground, Player().State);
	}

	/// <summary>Whether the character's bones stand as pPose puts them (the pose applied to a copy of them).</summary>
	static bool Posed(PlayerAnimationPoseBase pose)
	{
		Transform hips = PlayerAnimationHelper.GetHipsBone(Rider());
		GameObject copy = (GameObject)UnityEngine.Object.Instantiate(hips.gameObject);
		pose.Apply(copy.transform);
		bool same = SameBones(hips, copy.transform);
		UnityEngine.Object.DestroyImmediate(copy);
		return same;
	}

	static bool SameBones(Transform a, Transform b)
	{
		for (int i = 0; i < a.childCount; i++)
		{
			Transform ca = a.GetChild(i), cb = b.GetChild(i);
			if (Vector3.Distance(ca.localPosition, cb.localPosition) > 1e-3f || Quaternion.Angle(ca.localRotation, cb.localRotation) > 0.5f || !SameBones(ca, cb)) return false;
		}
		return true;
	}

	static readonly string[] GRABS = { "Nose Grab", "Tail Grab", "Melon Grab", "Bomb" };
	static PlayerAnimationPoseBase GrabPose(string name)
	{
		return new PlayerAnimationPoseBase[] { new PlayerAnimationPoseNoseGrab(), new PlayerAnimationPoseTailGrab(), new PlayerAnimationPoseMelonGrab(), new PlayerAnimationPoseBomb() }[Array.IndexOf(GRABS, name)];
	}

	// ---------------------------------------------------------------- jobs

	[Fact]
	public void TutorialKeysRideALevelToTheFinish()
	{
		Play("Lausanne");
		Assert.True(Posed(new PlayerAnimationPoseRide()));
		// pushing takes the rider past its rolling speed of 10 m/s
		Do("hold UpArrow");
		Do("wait 2.5");
		Do("release UpArrow");
		Assert.InRange(Speed(), 12f, 14f);

		// steering turns the rider, and its way with it, then back
		Do("hold LeftArrow");
		Do("release LeftArrow");
		float yaw = Rider().transform.eulerAngles.y;
		Assert.InRange(yaw, 330f, 350f);
		Assert.True(Rider().rigidbody.velocity.x < -2f);
		Do("hold RightArrow");
		Do("release RightArrow");
		Assert.Equal(0f, Mathf.DeltaAngle(0f, Rider().transform.eulerAngles.y), 1);

		// braking slows it down
		float speed = Speed();
		Do("hold DownArrow");
		Do("wait 0.5");
		Assert.InRange(Speed(), speed - 6.5f, speed - 5.5f);
		Do("release DownArrow");

		// the jump takes off, flies in the air pose and lands back in the ride pose
		float ground = Rider().transform.position.y;
		Do("key Space");
		Assert.Equal(PlayerState.Air, Player().State);
		Assert.True(Rider().transform.position.y > ground + 1f);
		Assert.True(Posed(new PlayerAnimationPoseAir()));
		Land();
		Assert.Equal(PlayerBalanceState.Center, Player().BalanceState);
		Do("wait 0.5");
		Assert.True(Posed(new PlayerAnimationPoseRide()));
		Assert.Equal(ground, Rider().transform.position.y, 1);

		Do("wait 10");
		Shows("You made it!");
	}

	[Fact]
	public void TrickLevelScoresEachTrickWithItsNameAndPraise()
	{
		Play("Flacht");
		Shows("DROP IN!", "SCORE: 0");
		Do("key UpArrow");
		Do("wait 1");

		// an air spin: the character turns on the rider, and two half turns score 2000 on landing
		Do("key Space");
		Do("hold LeftArrow");
		Do("wait 0.3");
		Assert.InRange(Player().SpinAngle, -360f, -180f);
		Assert.Equal(Player().SpinAngle, Rider().transform.GetChild(0).localEulerAngles.y - 360f, 0);
		Do("release LeftArrow");
		Land();
		Do("wait 0.25");
		Shows("360 Air Spin", "Great");
		// (the HUD counts up to it)
		Do("wait 1");
		Shows("SCORE: 2000");

		// a slide: Ctrl spins the board on the ground, on to the next half turn when let go
		Do("hold LeftControl");
		Do("wait 0.5");
		Assert.True(Player().IsSliding);
		Do("release LeftControl");
		Do("wait 0.5");
		Assert.False(Player().IsSliding);
		Shows("360 Slide", "Good");
		Do("wait 1");
		Shows("SCORE: 3200");

		// a grab: V in the air holds a random grab, in its pose
		Do("key Space");
		Do("key V");
		Assert.Equal(PlayerGrabState.RANDOM_GRAB, Player().GrabState);
		string grab = Player().GrabName;
		Assert.True(Posed(GrabPose(grab)));
		Land();
		Do("wait 0.25");
		Shows(grab, "Good");
		Do("wait 1");
		// (800 and 1000 a second held, at least 0.3 s)
		Assert.InRange(HudScore(), 4300, 4320);

		Do("wait 8");
		Shows("You made it!");
		Assert.EndsWith("Best trick: 360 Air Spin\nBy score: 2000", Summary());
	}

	[Fact]
	public void TrickMissionIsWonByRiding()
	{
		Offline(2);
		Do("click Play");
		Do("click Story");
		Do("click Freestyle");
		Do("wait 0.5");
		Do("click Continue");
		Do("key UpArrow");
		Do("wait 1");
		Do("key Space");
		Do("hold LeftArrow");
		Do("wait 0.3");
		Do("release LeftArrow");
		Do("wait 13");
		Shows("You made it!", "Completed!");
		Assert.True(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_2));
	}

	[Fact]
	public void BoughtSkillPointsAndItemsMakeTheRiderFasterHigherAndQuickerToSpin()
	{
		Offline(3);
		Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, 0.2f);
		PlayerInventory.AddMoney(19);
		Do("click Play");
		float[] before = RideLausanne();

		Do("click Skills");
		Do("click Speed +");
		Do("click Air\\nSpin +");
		Do("click Back");
		Do("click Shop");
		Do("click Shoes");
		Do("click buy\\n19$");
		Do("click Back");
		Do("click Items");
		Do("click female_shoes-1_blue");
		Do("click female_shoes-1_yellow");
		Do("click Back");
		float[] after = RideLausanne();

		// speed and air spin by a point each (5 % more), the jump by the shoes' boost
		Assert.Equal(before[0] * 1.05f, after[0], 1);
		Assert.True(after[1] > before[1] + 0.05f);
		Assert.Equal(before[2] * 1.05f, after[2], 0);
	}

	/// <summary>Rides Lausanne from the Play window and back: its rolling speed, its height 0.25 s after the take-off, and how far it spins the next 0.25 s.</summary>
	static float[] RideLausanne()
	{
		Do("click Free Play");
		Do("click Levels");
		Do("click Lausanne");
		Do("click Continue");
		Do("wait 0.5");
		Do("key UpArrow");
		Do("wait 3");
		float speed = Speed(), ground = Rider().transform.position.y;
		Do("key Space");
		float height = Rider().transform.position.y - ground;
		Do("hold LeftArrow");
		float spin = -Player().SpinAngle;
		Do("release LeftArrow");
		Do("click Back to Menu");
		Do("wait 0.5");
		Do("click Back");
		Do("click Back");
		return new float[] { speed, height, spin };
	}

	// ---------------------------------------------------------------- rules

	[Fact]
	public void TricksOfOneJumpScoreOnLandingAsOneComboJoinedByTheirConnectives()
	{
		Play("Flacht");
		Do("key UpArrow");
		Do("wait 1");
		// a jump alone is no trick
		Do("key Space");
		Land();
		Do("wait 0.5");
		Shows("DROP IN!", "SCORE: 0");

		Do("key Space");
		Do("hold LeftArrow");
		Do("key V");
		Do("release LeftArrow");
		// nothing counts until the landing
		Shows("DROP IN!", "SCORE: 0");
		Land();
		Do("wait 2");
		string combo = GUI.Controls.Find(c => c.Text.StartsWith("360 Air Spin with a ")).Text;
		Assert.Contains(combo.Substring("360 Air Spin with a ".Length), GRABS);
		Assert.InRange(HudScore(), 3100, 3120);
	}

	[Fact]
	public void LandingsAreCleanShakyOrUnsafeAndTheBalanceComesBack()
	{
		Play("Flacht");
		Do("key UpArrow");
		Do("wait 1");

		// landing with the board still spinning, about 27 degrees off the way: shaky, in the roll pose, and the trick counts
		Do("key Space");
		Do("wait 0.48");
		Do("hold LeftArrow");
		Land();
		Do("release LeftArrow");
		Assert.Equal(PlayerBalanceState.Normal, Player().BalanceState);
		Assert.Equal(-180f, Player().SpinAngle);
		Do("wait 0.5");
		Assert.True(Posed(new PlayerAnimationPoseRoll()));
		Shows("180 Air Spin");
		Do("wait 1");
		Assert.Equal(PlayerBalanceState.Center, Player().BalanceState);

		// landing in a grab: unsafe, in the unsafe pose, at half the speed, and the jump's tricks are lost
		Do("key Space");
		Do("hold V");
		Do("hold RightArrow");
		float speed = Speed();
		Land();
		Assert.Equal(PlayerBalanceState.OnEdge, Player().BalanceState);
		Assert.Equal(speed * 0.5f, Speed(), 1);
		Do("release RightArrow");
		Do("release V");
		Do("wait 0.5");
		Assert.True(Posed(new PlayerAnimationPoseUnsafe()));
		Shows("SCORE: 1000", "180 Air Spin");
		Do("wait 1");
		Assert.Equal(PlayerBalanceState.Center, Player().BalanceState);
		Assert.True(Posed(new PlayerAnimationPoseRide()));
	}

	[Fact]
	public void TheLevelEndScoresATrickStillRunning()
	{
		Play("Flacht");
		Do("key UpArrow");
		Do("wait 9");
		// sliding over the finish line
		Do("hold LeftControl");
		Do("wait 3");
		Shows("You made it!");
		// (about 500 degrees turned by then)
		Assert.EndsWith("Best trick: 360 Slide\nBy score: 1200", Summary());
	}
}

// The world's scripts on placeholder objects built as a level scene or a prefab holds them, with the
// engine stand-in doing the engine's part: death effects, pedestrians, props, quality, meshes and
// editor tools; then in the level scenes of example/.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class WorldTests
{
	static GameObject Box(string name, Vector3 position, Vector3 size, bool body)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<BoxCollider>().size = size;
		if (body) go.AddComponent<Rigidbody>();
		return go;
	}

	/// <summary>
	/// Makes a 100 by 100 slab whose top face lies at y = 0, since its centre sits half its height
	/// below.
	/// </summary>
	static GameObject Ground() { return Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100), false); }

	/// <summary>
	/// Collects scene objects by exact name, so clones must be asked for with their "(Clone)"
	/// suffix; gives an empty list when nothing matches.
	/// </summary>
	static List<GameObject> All(string name)
	{
		List<GameObject> list = new List<GameObject>();
		foreach (GameObject go in Engine.SceneObjects()) if (go.name == name) list.Add(go);
		return list;
	}

	/// <summary>
	/// Searches the whole hierarchy, the root included, and returns null when no transform has that
	/// name.
	/// </summary>
	static Transform Bone(GameObject character, string name)
	{
		foreach (Transform t in character.GetComponentsInChildren<Transform>()) if (t.name == name) return t;
		return null;
	}

	/// <summary>The male rig as a dead body: hips held still with the dead animation manager, the head
	/// jointed with the guts effect.</summary>
	static GameObject DeadRider(Vector3 position)
	{
		GameObject rider = (GameObject)Object.Instantiate(Resources.Load("Characters/male"), position, Quaternion.identity);
		// The DeadPlayer tag marks the body for the scripts that look it up, such as the camera
		// wind in a later test.
		rider.tag = "DeadPlayer";
		GameObject hips = Bone(rider, "Male_Hips").gameObject;
		hips.AddComponent<Rigidbody>().isKinematic = true;
		hips.AddComponent<PlayerDeadAnimationManager>();
		GameObject head = Bone(rider, "Male_Head").gameObject;
		head.AddComponent<CharacterJoint>();
		head.AddComponent<PlayerDeadGutsFX>();
		return rider;
	}

	// ---------------------------------------------------------------- death effects

	[Fact]
	public void DeadBodyGoesLimpOnTheSixthHitCountedMoreThan04SecondsApart()
	{
		TestSetup.Fresh();
		GameObject rider = DeadRider(Vector3.zero);
		Transform hips = Bone(rider, "Male_Hips"), leg = Bone(rider, "Male_LeftUpperLeg");
		CharacterJoint joint = Bone(rider, "Male_Head").GetComponent<CharacterJoint>();
		// A bent leg lets the test check that going limp does not reset the bones.
		Quaternion bent = Quaternion.Euler(10, 20, 30);
		leg.localRotation = bent;
		// There are six rounds 0.2 s apart, and only the last round sends a single hit; after it
		// the body must be limp.
		for (int hit = 1; hit <= 6; hit++)
		{
			Assert.True(joint.connectedBody == null && hips.GetComponent<PlayerDeadAnimationManager>() != null, "limp before hit " + hit);
			TestSetup.Do("send Male_Hips OnPlayerHitMessage 1");
			if (hit < 6) TestSetup.Do("send Male_Hips OnPlayerHitMessage 1"); // 0.24 s later: not counted
			Engine.Run(0.2f);
		}
		// Going limp connects the head joint to the hips and removes the animation manager.
		Assert.Same(hips.rigidbody, joint.connectedBody);
		Assert.Null(hips.GetComponent<PlayerDeadAnimationManager>());
		Assert.True(Quaternion.Angle(bent, leg.localRotation) < 0.01f, "the pose before going limp is kept");
	}

	[Fact]
	public void BreakTearsOffOnlyTheHeadWithGutsAndTurnsTheBloodOn()
	{
		TestSetup.Fresh();
		GameObject rider = DeadRider(Vector3.up);
		Transform hips = Bone(rider, "Male_Hips"), head = Bone(rider, "Male_Head"), hand = Bone(rider, "Male_LeftHand");
		// The blood flow starts disabled, so the head's break can be seen turning it on.
		BloodFlowScript flow = hips.gameObject.AddComponent<BloodFlowScript>();
		flow.enabled = false;
		hand.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		BloodSkidEffect skid = hand.gameObject.AddComponent<BloodSkidEffect>();
		hand.gameObject.AddComponent<PlayerDeadGutsFX>();
		// One frame lets the added components run their start code before any Break is sent.
		Engine.Frame();

		// A Break on a part other than the head changes nothing: that part's guts effect stays and
		// the blood stays off.
		TestSetup.Do("send Male_LeftHand Break");
		Assert.NotNull(hand.GetComponent<PlayerDeadGutsFX>());
		Assert.False(flow.enabled);
		// An offset head shows that breaking moves it back to its parent's origin.
		head.localPosition = new Vector3(0, 0.3f, 0);
		TestSetup.Do("send Male_Head Break");

		// The head is shrunk to nothing at its parent's origin rather than destroyed, and it loses
		// its joint and its guts effect.
		Assert.Equal(Vector3.zero, head.localPosition);
		Assert.Equal(Vector3.zero, head.localScale);
		Assert.Null(head.GetComponent<CharacterJoint>());
		Assert.Null(head.GetComponent<PlayerDeadGutsFX>());
		Assert.True(flow.enabled && skid.DoDraw);
		Assert.Null(hips.GetComponent<PlayerDeadAnimationManager>());
		// The spawned guts sit beside the head under the same parent, at the point the head now
		// marks.
		GameObject guts = All("GutsFX(Clone)")[0];
		Assert.Same(head.parent, guts.transform.parent);
		Assert.Equal(head.position, guts.transform.position);
	}

	[Fact]
	public void PartTearsOffOncePulledMoreThanOneUnitFartherThanAtStart()
	{
		TestSetup.Fresh();
		GameObject rider = DeadRider(Vector3.zero);
		Transform head = Bone(rider, "Male_Head");
		// The distance from the parent at Start, 0.3, is the baseline for tearing.
		head.localPosition = new Vector3(0, 0.3f, 0);
		Engine.Frame();
		head.localPosition = new Vector3(0, 1.2f, 0); // 0.9 farther from the parent than at Start: kept
		Engine.Frame();
		Assert.NotNull(head.GetComponent<PlayerDeadGutsFX>());
		head.localPosition = new Vector3(0, 0, 1.31f); // 1.01 farther, in any direction: torn off
		Engine.Frame();
		Assert.Null(head.GetComponent<PlayerDeadGutsFX>());
		// Tearing puts the head back at its start position and spawns exactly one guts effect.
		Assert.Equal(new Vector3(0, 0.3f, 0), head.localPosition);
		Assert.Single(All("GutsFX(Clone)"));
	}

	[Fact]
	public void BloodSkidsFollowTheSlidingBodyAndAHardImpactBursts()
	{
		TestSetup.Fresh();
		GameObject ground = Ground();
		GameObject rider = DeadRider(new Vector3(0, 5, 0));
		GameObject hand = Bone(rider, "Male_LeftHand").gameObject;
		// The hand's 0.2 box has its bottom at 0.05, just above the ground, and at 10 units a
		// second it slides about 4 units in 0.4 s.
		hand.transform.position = new Vector3(0, 0.15f, 0);
		hand.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		hand.AddComponent<Rigidbody>().velocity = new Vector3(10, 0, 0);
		hand.AddComponent<BloodSkidEffect>().DoDraw = true;
		Engine.Run(0.4f);

		List<GameObject> splats = All("BloodSplatPrefab(Clone)");
		// Skids lie on the ground's surface, are parented to the ground, and are left at least
		// 0.125 apart in the order of the slide.
		Assert.True(splats.Count >= 5, splats.Count + " skids");
		for (int i = 0; i < splats.Count; i++)
		{
			Assert.InRange(splats[i].transform.position.y, 0f, 0.1f);
			Assert.Same(ground.transform, splats[i].transform.parent);
			if (i > 0) Assert.True(splats[i].transform.position.x >= splats[i - 1].transform.position.x + 0.125f);
		}
		// Sliding alone makes no burst and does not make the body go limp.
		Assert.Empty(All("DeathStarExplosion(Clone)"));
		Assert.NotNull(Bone(rider, "Male_Hips").GetComponent<PlayerDeadAnimationManager>());

		// A fall at 20 units a second counts as a hard impact.
		hand.transform.position = new Vector3(20, 1.5f, 0);
		hand.rigidbody.velocity = new Vector3(0, -20, 0);
		Engine.Run(0.2f);
		GameObject burst = All("DeathStarExplosion(Clone)")[0];
		// The burst's emission is fixed, with min equal to max, at 15 or more.
		Assert.True(burst.particleEmitter.minEmission >= 15f && burst.particleEmitter.minEmission == burst.particleEmitter.maxEmission);
		Assert.Null(Bone(rider, "Male_Hips").GetComponent<PlayerDeadAnimationManager>()); // OnPlayerHitHard went up
		// The burst removes itself within 2 s.
		Engine.Run(2f);
		Assert.Empty(All("DeathStarExplosion(Clone)"));
	}

	[Fact]
	public void BloodPoolsGrowUnderAStillBodyAndParticleSplatsFade()
	{
		TestSetup.Fresh();
		Ground();
		GameObject body = new GameObject("Body");
		body.transform.position = Vector3.up;
		body.AddComponent<BloodFlowScript>();
		Engine.Run(1f);
		// No pool appears after 1 s; by 1.3 s ten planes exist.
		Assert.Empty(All("BloodPlane(Clone)"));
		Engine.Run(0.3f);
		List<GameObject> planes = All("BloodPlane(Clone)");
		Assert.Equal(10, planes.Count);
		float size = planes[0].transform.localScale.x;
		// Pools are laid 0.05 above the ground's top at 0.
		Assert.Equal(0.05f, planes[0].transform.position.y, 3);
		Engine.Run(5f);
		// After about 6 s the flow script removes itself, but its planes stay and keep growing,
		// here past 1.5 times their first size.
		Assert.Null(body.GetComponent<BloodFlowScript>());
		Assert.Equal(10, All("BloodPlane(Clone)").Count);
		Assert.True(planes[0].transform.localScale.x > size * 1.5f);

		GameObject guts = (GameObject)Object.Instantiate(Resources.Load("Effects/GutsFX"), new Vector3(0, 2, 0), Quaternion.identity);
		guts.GetComponent<BloodParticleSystemScript>().EmitBlood(guts, new Vector3(0, 2, 0), Vector3.up, Color.red, 2f, 1f, 0f);
		Assert.InRange(guts.particleEmitter.particleCount, 80, 120);
		for (int i = 0; i < 16; i++) guts.SendMessage("OnParticleCollision", body); // every eighth leaves a splat
		List<GameObject> splats = All("BloodSplatPrefab(Clone)");
		// Every eighth collision leaves a splat, so 16 collisions give 2 splats, each in the
		// colour passed to EmitBlood.
		Assert.Equal(2, splats.Count);
		Assert.Equal(Color.red, splats[0].renderer.material.color);
		Engine.Run(0.7f);
		// Splats fade over about a second: partly transparent at 0.7 s and destroyed by 1.1 s.
		Assert.InRange(splats[0].renderer.material.color.a, 0.01f, 0.9f);
		Engine.Run(0.4f);
		Assert.Empty(All("BloodSplatPrefab(Clone)"));
	}

	/// <summary>
	/// Adds a child rigidbody at a given world height, so a body can be built from parts at chosen
	/// depths.
	/// </summary>
	static Rigidbody Part(GameObject body, float y)
	{
		GameObject part = new GameObject("Part");
		part.transform.parent = body.transform;
		part.transform.position = new Vector3(0, y, 0);
		return part.AddComponent<Rigidbody>();
	}

	[Fact]
	public void BodyInWaterSplashesOnceAndFloatsUp()
	{
		TestSetup.Fresh();
		// Only the Water tag is set on the lake; the drift manager works with no collider on it.
		GameObject water = new GameObject("Lake");
		water.tag = "Water";
		GameObject dead = new GameObject("DeadPlayer");
		dead.AddComponent<AudioSource>();
		GameObject body = new GameObject("Body");
		body.transform.parent = dead.transform;
		// The parent of the drift manager holds the AudioSource that plays the splash.
		body.AddComponent<PlayerDeadWaterDriftManager>().WaterSplashSounds = (AudioClip)Resources.Load("Sound/Misc/WaterSplash");
		Rigidbody shallow = Part(body, -0.1f), deep = Part(body, -3f);
		Engine.Run(0.1f);
		// lift grows with depth and is never below 0.75 * 20 per unit of mass, more than gravity
		Assert.True(shallow.velocity.y > 0 && deep.velocity.y > 2 * shallow.velocity.y, shallow.velocity.y + " " + deep.velocity.y);
		// Submerged parts get a drag of 10, which damps their rise.
		Assert.Equal(10f, deep.drag);
		Assert.Single(All("WaterSplash(Clone)"));
		Engine.Run(5f);
		Assert.InRange(deep.position.y, -1f, 1f);
		// The splash sound plays once on the parent, and the splash effect is gone after 5 s.
		Assert.Equal(new string[] { "WaterSplash" }, dead.audio.Played.ToArray());
		Assert.Empty(All("WaterSplash(Clone)"));

		GameObject dry = new GameObject("Dry");
		dry.AddComponent<PlayerDeadWaterDriftManager>();
		// With no Water-tagged object left, a new drift manager removes itself.
		Object.DestroyImmediate(water);
		Engine.Run(0.1f);
		Assert.Null(dry.GetComponent<PlayerDeadWaterDriftManager>());
	}

	[Fact]
	public void StickySurfacePinsTheFirstBodyThatTouchesIt()
	{
		TestSetup.Fresh();
		GameObject glue = Box("Glue", Vector3.zero, new Vector3(4, 1, 4), false);
		// The glue is a trigger, so bodies pass into it instead of bouncing off.
		glue.collider.isTrigger = true;
		glue.AddComponent<StickySurface>();
		GameObject head = Box("Male_Head", new Vector3(0, 2, 0), new Vector3(0.3f, 0.3f, 0.3f), true);
		head.AddComponent<CharacterJoint>();
		head.AddComponent<PlayerDeadGutsFX>();
		head.AddComponent<BloodSkidEffect>();
		// Falling at 10 units a second, the head reaches the glue's top at y 0.5 within 0.3 s.
		head.rigidbody.velocity = new Vector3(0, -10, 0);
		Engine.Run(0.3f);
		Assert.True(head.rigidbody.isKinematic && !head.rigidbody.useGravity);
		Assert.Equal(Vector3.zero, head.rigidbody.velocity);
		Assert.InRange(head.transform.position.y, 0f, 1f);
		// The joint's break force is raised so the pinned part can no longer be torn off, and its
		// guts and skid effects are removed.
		Assert.Equal(9999999999f, head.GetComponent<CharacterJoint>().breakForce);
		Assert.Null(head.GetComponent<PlayerDeadGutsFX>());
		Assert.Null(head.GetComponent<BloodSkidEffect>());
		// The surface removes its own script after pinning, so the rock dropped next falls through
		// the trigger and keeps falling with no ground below.
		Assert.Null(glue.GetComponent<StickySurface>());

		GameObject rock = Box("Rock", new Vector3(1, 2, 1), Vector3.one, true);
		Engine.Run(0.8f);
		Assert.False(rock.rigidbody.isKinematic);
		Assert.True(rock.transform.position.y < 0);
	}

	// ---------------------------------------------------------------- in the level scenes

	[Fact]
	public void TheRidersBodyBleedsTearsAndFloatsInLausannesLake()
	{
		TestSetup.Load("Lausanne");
		// Holding the up arrow starts the ride before the rider is moved.
		TestSetup.Do("hold UpArrow");
		TestSetup.Do("wait 1");
		GameObject.FindWithTag("Player").transform.position = new Vector3(-20, 30, 20); // off the road's side
		Engine.Run(2.5f);
		GameObject body = GameObject.FindWithTag("DeadPlayer");
		Transform hips = PlayerAnimationHelper.GetHipsBone(body), head = PlayerAnimationHelper.GetHeadBone(body);
		Rigidbody[] parts = body.GetComponentsInChildren<Rigidbody>();
		// The dead body has 8 rigidbody parts, and each carries a blood skid effect.
		Assert.Equal(8, parts.Length);
		foreach (Rigidbody part in parts) Assert.NotNull(part.GetComponent<BloodSkidEffect>());
		Assert.Equal(new string[] { "WaterSplash" }, body.audio.Played.ToArray());
		Assert.Single(All("WaterSplash(Clone)"));
		Assert.InRange(hips.position.y, 18.5f, 20f); // sank in, floating up to the surface

		// A Break on the scene's head bone tears it the same way as on the placeholder rig.
		TestSetup.Do("send " + head.name + " Break");
		Assert.Equal(Vector3.zero, head.localScale);
		Assert.True(hips.GetComponent<BloodFlowScript>().enabled);
		Assert.Single(All("GutsFX(Clone)"));
	}

	[Fact]
	public void SanFranciscosCratesSleepItsPedestrianWalksAndItsHousesAreMerged()
	{
		TestSetup.Load("San Francisco");
		List<GameObject> crates = All("Crate"); // asleep from the start, not only once at rest
		Assert.True(crates.Count == 3 && crates.TrueForAll(delegate(GameObject c) { return c.rigidbody.IsSleeping(); }));
		Transform walker = GameObject.Find("Pedestrian").transform;
		Vector3 start = walker.position;
		// One key press starts the level, and within a second the pedestrian walks 1 to 2 units
		// along z.
		TestSetup.Do("key UpArrow");
		TestSetup.Do("wait 1");
		Assert.InRange(walker.position.z - start.z, 1f, 2f);

		GameObject houses = GameObject.Find("Houses");
		// The houses' quality controller is gone, and their meshes are merged under _CombMesh, 16
		// vertices in all.
		Assert.Null(houses.GetComponent<QualityController>());
		Assert.Equal(16, houses.transform.Find("_CombMesh").GetComponent<MeshFilter>().sharedMesh.vertexCount);
	}

	// ---------------------------------------------------------------- pedestrians

	[Fact]
	public void PedestrianWalksItsRouteAndIsReplacedByItsRagdollWhenHit()
	{
		TestSetup.Fresh();
		GameObject group = (GameObject)Object.Instantiate(Resources.Load("Pedestrians/PedestrianWalk"));
		Transform walker = group.transform.Find("Pedestrian"), model = walker.Find("Model");
		// At 1.5 units a second, 2 s puts the walker 3 units along z on the route's first leg.
		Engine.Run(2f);
		Assert.Equal(0f, walker.position.x, 3);
		Assert.InRange(walker.position.z, 2.8f, 3.2f);
		Assert.True(model.animation.isPlaying);
		// The model is held at its parent's origin each frame, so any offset is undone.
		model.localPosition = Vector3.up;
		Engine.Frame();
		Assert.Equal(Vector3.zero, model.localPosition);
		Engine.Run(13f); // past the last waypoint (22 units at 1.5 a second) it starts over at the first
		Assert.True(walker.position.x < 0.1f && walker.position.z < 2f, walker.position.ToString());

		// The abdomen is bent so the ragdoll can be checked for the same world pose.
		Transform abdomen = walker.Find("Model/Male_Hips/Male_Abdomen");
		abdomen.localRotation = Quaternion.Euler(30, 0, 0);
		Quaternion pose = abdomen.rotation;
		// A Player-tagged body touching the pedestrian kills it.
		Box("Rider", abdomen.position, Vector3.one, true).tag = "Player";
		Engine.Run(0.1f);
		// The walker is destroyed and a PedestrianDead clone takes its place, with the pain sound
		// played.
		Assert.True(walker == null);
		GameObject dead = GameObject.Find("PedestrianDead(Clone)");
		Assert.True(Quaternion.Angle(pose, Bone(dead, "Male_Abdomen").rotation) < 0.01f);
		Assert.Equal(new string[] { "PedestrianPain" }, dead.audio.Played.ToArray());
	}

	// ---------------------------------------------------------------- props

	[Fact]
	public void ADeathSlowsTimeUnderAFadingMaskThenRestoresIt()
	{
		TestSetup.Load("Lausanne");
		TestSetup.Do("send Abyss OnTriggerEnter Player");
		GameObject go = GameObject.FindWithTag("DeadPlayer");
		Engine.Run(0.75f);
		// After 0.75 s time runs at 0.45, and the mask covers the 800 by 450 screen set by
		// TestSetup.Fresh.
		Assert.Equal(0.45f, Time.timeScale, 3);
		Assert.Equal(new Rect(0, 0, 800, 450), Mask().Rect);
		Engine.Run(0.76f);
		Assert.InRange(Time.timeScale, 0.6f, 0.9f);
		// Around 1.5 s time speeds up and the mask slides left off the screen.
		Assert.InRange(Mask().Rect.x, -40f, -20f);
		Engine.Run(0.5f);
		// By 2 s time is back to 1, SlowMotion has removed itself, and the mask is no longer
		// drawn.
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(go.GetComponent<SlowMotion>());
		Assert.Null(Mask());
	}

	/// <summary>
	/// Finds the GUI texture control of the slow-motion mask, or null when none is drawn.
	/// </summary>
	static GUIControl Mask() { return GUI.Controls.Find(delegate(GUIControl c) { return c.Kind == "Texture" && c.Text == "ScreenMaskSlomotion"; }); }

	[Fact]
	public void CameraWindFollowsTheRiderThenTheDeadBodyThenGoes()
	{
		TestSetup.Fresh();
		GameObject rider = null, camera = null;
		Engine.Build(delegate
		{
			rider = Box("Rider", Vector3.zero, Vector3.one, true);
			rider.tag = "Player";
			rider.rigidbody.useGravity = false;
			// The rider flies at a steady 40 units a second without gravity.
			rider.rigidbody.velocity = new Vector3(40, 0, 0);
			camera = new GameObject("Main Camera");
			camera.AddComponent<CameraWind>().SoundWind = (AudioClip)Resources.Load("Sound/Misc/Wind");
		});
		Engine.Run(1f);
		Assert.True(camera.audio.isPlaying && camera.audio.loop);
		Assert.Equal(new string[] { "Wind" }, camera.audio.Played.ToArray());
		// At 40 units a second the wind loops at volume 0.4 and pitch 1.5.
		Assert.Equal(0.4f, camera.audio.volume, 3);
		Assert.Equal(1.5f, camera.audio.pitch, 3);

		Object.Destroy(rider);
		// With the rider gone, the wind follows the motionless dead body: silent, at pitch 0.75.
		GameObject dead = DeadRider(Vector3.zero);
		Engine.Run(1f);
		Assert.Equal(0f, camera.audio.volume, 3);
		Assert.Equal(0.75f, camera.audio.pitch, 3);
		Object.Destroy(dead);
		Engine.Run(0.1f);
		// Once neither rider nor body remains, the camera object is destroyed.
		Assert.True(camera == null);
	}

	[Fact]
	public void EventsAndTimersDestroyWhatTheyShouldAndASleepingBodyWaits()
	{
		TestSetup.Fresh();
		GameObject crate = null, first = null, second = null, smoke = null, pin = null;
		Engine.Build(delegate
		{
			crate = new GameObject("Crate");
			crate.AddComponent<DestroyOnEvent>();
			first = new GameObject("Plank1");
			second = new GameObject("Plank2");
			new GameObject("Barrier").AddComponent<DestroyOnEventSelected>().ToDestroy = new GameObject[] { first, second };
			smoke = new GameObject("Smoke");
			smoke.AddComponent<AutoDestructer>().TimeToLive = 1f;
			pin = Box("Pin", new Vector3(0, 5, 0), Vector3.one, true);
			pin.AddComponent<RigidbodySleepOnStart>();
		});
		// DestroyOnEvent destroys its own object on a Destroy message.
		TestSetup.Do("send Crate Destroy");
		Assert.True(crate == null);
		// DestroySelected destroys one listed object per message, in list order.
		TestSetup.Do("send Barrier DestroySelected");
		Assert.True(first == null && second != null);
		TestSetup.Do("send Barrier DestroySelected");
		Assert.True(second == null);
		Engine.Run(0.2f);
		Assert.True(smoke != null);
		Engine.Run(0.2f);
		Assert.True(smoke == null);
		// RigidbodySleepOnStart keeps the pin asleep in the air, so it stays at y = 5 with gravity
		// on.
		Assert.Equal(5f, pin.transform.position.y);
		Assert.True(pin.rigidbody.IsSleeping());
	}

	// ---------------------------------------------------------------- quality

	class QualityScene
	{
		public Camera Camera;
		public GameObject Sun, Terrain, Lake;
		public Material Dark, Sign, Toon, ToonWhite, ToonColor;

		public QualityScene()
		{
			GameObject cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
			Camera = cam.AddComponent<Camera>();
			cam.AddComponent<GlowEffect>();
			cam.AddComponent<SSAOEffect>();
			cam.AddComponent<AntialiasingAsPostEffect>();
			Sun = new GameObject("Sun");
			Sun.AddComponent<Light>().shadows = LightShadows.Soft;
			Terrain = new GameObject("Terrain");
			Terrain.AddComponent<Terrain>().terrainData = new TerrainData();
			Dark = Renders("House", "Diffuse", new Color(0.2f, 0.5f, 0.5f), true);
			Sign = Renders("Sign", "Transparent/Diffuse", Color.white, true);
			Toon = Renders("Tree", "Toon/Lighted", Color.green, false);
			ToonWhite = Renders("Wall", "Toon/Lighted Outline", Color.white, false);
			ToonColor = Renders("Rock", "Toon/Lighted Outline Color", Color.gray, false);
			Renders("Lake", "FX/Water", Color.blue, false);
			Lake = GameObject.Find("Lake");
			Lake.transform.parent = Terrain.transform;
			RenderSettings.fog = false;
		}

		/// <summary>
		/// Creates a renderer with one material of the given shader and colour, textured if asked,
		/// and returns the material whose shader the assertions read back.
		/// </summary>
		static Material Renders(string name, string shader, Color color, bool textured)
		{
			Material m = new Material(Shader.Find(shader));
			m.color = color;
			if (textured) m.mainTexture = new Texture2D(4, 4);
			MeshRenderer r = new GameObject(name).AddComponent<MeshRenderer>();
			r.sharedMaterial = m;
			return r.materials[0];
		}
	}

	[Fact]
	public void LowQualityStripsTheSceneToUnlitShadersWithoutLightsOrWater()
	{
		TestSetup.Fresh();
		QualityScene s = new QualityScene();
		GameObject controlled = new GameObject("Controlled");
		controlled.AddComponent<QualityController>();
		GUISettings.Quality = 0;
		UtilityQuality.HandleQuality(); // as a level's GUI does on waking
		Engine.Frame();

		// Quality 0 maps to engine quality level 0.
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.False(s.Camera.GetComponent<GlowEffect>().enabled || s.Camera.GetComponent<AntialiasingAsPostEffect>().enabled);
		Assert.Null(s.Camera.GetComponent<SSAOEffect>());
		// Low quality turns off or removes the post effects, sets the view distance to 250 with
		// linear fog starting at 165, and removes the sun's light.
		Assert.Equal(250f, s.Camera.far);
		Assert.True(RenderSettings.fog && RenderSettings.fogMode == FogMode.Linear);
		Assert.Equal(0.0075f, RenderSettings.fogDensity);
		Assert.Equal(165f, RenderSettings.fogStartDistance);
		Assert.Null(s.Sun.light);
		Terrain terrain = s.Terrain.GetComponent<Terrain>();
		// The terrain is coarsened to a pixel error of 200, with trees drawn out to 150.
		Assert.Equal(200f, terrain.heightmapPixelError);
		Assert.Equal(150f, terrain.treeDistance, 3);
		// Lit shaders are replaced by unlit ones.
		Assert.Equal("Unlit/Texture Colored", s.Dark.shader.name);
		Assert.Equal("Unlit/Transparent", s.Sign.shader.name);
		Assert.Equal("Unlit Simple Color", s.ToonColor.shader.name);
		Assert.False(GameObject.Find("House").renderer.castShadows);
		// The water under the terrain is destroyed while the terrain stays, and the
		// QualityController removes itself.
		Assert.True(s.Lake == null && s.Terrain != null);
		Assert.Null(controlled.GetComponent<QualityController>());
	}

	[Fact]
	public void MediumQualityTrimsAndHighQualityKeepsTheScene()
	{
		TestSetup.Fresh();
		QualityScene s = new QualityScene();
		GUISettings.Quality = 1;
		UtilityQuality.HandleQuality();
		Engine.Frame();
		// Quality 1 maps to engine quality level 2, and quality 2 maps to level 5.
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.True(s.Camera.GetComponent<GlowEffect>().enabled);
		Assert.Null(s.Camera.GetComponent<SSAOEffect>());
		// Medium keeps glow, drops SSAO and shadows, and sets the terrain pixel error to 25, trees
		// to 175 and billboards to half that, 87.5.
		Assert.Equal(LightShadows.None, s.Sun.light.shadows);
		Terrain terrain = s.Terrain.GetComponent<Terrain>();
		Assert.Equal(25f, terrain.heightmapPixelError);
		Assert.Equal(175f, terrain.treeDistance, 3);
		Assert.Equal(87.5f, terrain.treeBillboardDistance, 3);
		// Toon shaders are swapped for cheaper lit ones, while plain diffuse stays.
		Assert.Equal("Diffuse", s.Toon.shader.name);
		Assert.Equal("Mobile/Diffuse", s.ToonWhite.shader.name);
		Assert.Equal("VertexLit Simple", s.ToonColor.shader.name);
		Assert.Equal("Diffuse", s.Dark.shader.name);
		Assert.True(s.Lake != null);

		// A fresh scene for high quality, so nothing from medium carries over.
		TestSetup.Fresh();
		s = new QualityScene();
		GUISettings.Quality = 2;
		UtilityQuality.HandleQuality();
		Engine.Frame();
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		// High keeps SSAO, soft shadows, the toon shaders and shadow casting, with a view distance
		// of 1000.
		Assert.NotNull(s.Camera.GetComponent<SSAOEffect>());
		Assert.Equal(1000f, s.Camera.far);
		Assert.Equal(LightShadows.Soft, s.Sun.light.shadows);
		Assert.Equal("Toon/Lighted Outline Color", s.ToonColor.shader.name);
		Assert.True(GameObject.Find("House").renderer.castShadows);
	}

	// ---------------------------------------------------------------- meshes

	static Mesh Quad(bool shared)
	{
		Mesh m = new Mesh();
		if (shared)
		{
			m.vertices = new Vector3[] { Vector3.zero, Vector3.right, Vector3.forward, new Vector3(1, 0, 1) };
			m.triangles = new int[] { 0, 2, 1, 1, 2, 3 };
		}
		else
		{
			m.vertices = new Vector3[] { Vector3.zero, Vector3.right, Vector3.forward, Vector3.right, Vector3.forward, new Vector3(1, 0, 1) };
			m.triangles = new int[] { 0, 2, 1, 3, 4, 5 };
		}
		return m;
	}

	/// <summary>
	/// Adds a child at a world position with its own quad mesh and the given materials.
	/// </summary>
	static MeshRenderer Piece(GameObject parent, string name, Vector3 position, params Material[] materials)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.position = position;
		go.AddComponent<MeshFilter>().sharedMesh = Quad(true);
		MeshRenderer r = go.AddComponent<MeshRenderer>();
		r.sharedMaterials = materials;
		return r;
	}

	/// <summary>
	/// Each call makes a new material instance, marked only by its name.
	/// </summary>
	static Material Named(string name)
	{
		Material m = new Material(Shader.Find("Diffuse"));
		m.name = name;
		return m;
	}

	[Fact]
	public void ChildMeshesAreCombinedPerMaterialName()
	{
		TestSetup.Fresh();
		GameObject city = new GameObject("City");
		city.transform.position = new Vector3(10, 0, 0);
		city.AddComponent<CombineChildMeshes>();
		Material red = Named("Red"), blue = Named("Blue");
		// B's material is a second instance also named Red, so grouping must go by name, not by
		// instance.
		MeshRenderer a = Piece(city, "A", new Vector3(10, 0, 0), red), b = Piece(city, "B", new Vector3(10, 0, 5), Named("Red"));
		// D has two materials and is left out of combining, so it stays enabled.
		MeshRenderer c = Piece(city, "C", new Vector3(10, 0, 10), blue), d = Piece(city, "D", Vector3.zero, red, blue);
		GameObject batch = new GameObject("Static");
		batch.AddComponent<StaticBatchCombine>();
		// Log lines from before the frame are skipped, so only the frame's own output is checked
		// for exceptions.
		int logged = Engine.Log.Count;
		Engine.Frame();

		List<MeshFilter> combined = new List<MeshFilter>();
		foreach (Transform t in city.transform) if (t.name == "_CombMesh") combined.Add(t.GetComponent<MeshFilter>());
		// One combined mesh is made per name: Red from A and B, Blue from C.
		Assert.Equal(2, combined.Count);
		Assert.False(a.enabled || b.enabled || c.enabled);
		Assert.True(d.enabled);
		Assert.DoesNotContain(Engine.Log.GetRange(logged, Engine.Log.Count - logged), delegate(string l) { return l.StartsWith("Exception"); });
	}

	[Fact]
	public void MeshEditorHandleMergesVerticesByWorldPositionAndMovesThemTogether()
	{
		TestSetup.Fresh();
		GameObject ramp = new GameObject("Ramp");
		// The ramp is raised by 1, so merged vertices are given in world space.
		ramp.transform.position = Vector3.up;
		Mesh mesh = Quad(false);
		ramp.AddComponent<MeshFilter>().sharedMesh = mesh;
		MeshEditorHandle handle = ramp.AddComponent<MeshEditorHandle>();

		// Six vertices at four positions merge into four.
		Assert.Equal(4, handle.GetMergedVertices().Count);
		Assert.Contains(new Vector3(1, 1, 0), handle.GetMergedVertices());
		// Moving the merged corner at world (1,1,0) to (1,3,0) sets both copies to local (1,2,0),
		// with the ramp's height subtracted.
		handle.SetMergedVertex(new Vector3(1, 1, 0), new Vector3(1, 3, 0));
		Vector3[] v = mesh.vertices;
		Assert.Equal(new Vector3(1, 2, 0), v[1]);
		Assert.Equal(new Vector3(1, 2, 0), v[3]);
		ramp.transform.position = new Vector3(0, 2, 0);
		// The merged list follows the transform: after a move to y 2 the corner reads (1,4,0).
		Assert.Contains(new Vector3(1, 4, 0), handle.GetMergedVertices());
		Engine.Frame();
		Assert.Null(ramp.GetComponent<MeshEditorHandle>()); // not kept at run time
	}

	// ---------------------------------------------------------------- editor tools

	static Terrain Land(string name, float height)
	{
		// Makes a terrain 32 by 32 across with the given height.
		GameObject go = new GameObject(name);
		Terrain t = go.AddComponent<Terrain>();
		t.terrainData = new TerrainData();
		t.terrainData.size = new Vector3(32, height, 32);
		return t;
	}

	[Fact]
	public void TerrainLevelerReshapesRowsByItsCurveOnlyInTheEditor()
	{
		TestSetup.Fresh();
		Terrain player = Land("Player Hill", 30), editor = Land("Editor Hill", 30);
		// This leveler is added outside the editor, and the terrain stays flat.
		player.gameObject.AddComponent<TerrainLeveler>().level = AnimationCurve.Linear(0, 0, 1, 1);
		Engine.Frame();
		Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "1");
		try
		{
			editor.gameObject.AddComponent<TerrainLeveler>().level = AnimationCurve.Linear(0, 0, 1, 1);
			Engine.Frame();
		}
		finally { Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", null); }
		Assert.Equal(0f, player.terrainData.GetHeights(0, 0, 33, 33)[16, 0]);
		float[,] h = editor.terrainData.GetHeights(0, 0, 33, 33);
		// Each row takes the curve's value at row/33 across every column, so row 16 gives 16/33
		// and row 32 gives 32/33.
		Assert.Equal(16f / 33f, h[16, 0], 4);
		Assert.Equal(16f / 33f, h[16, 32], 4);
		Assert.Equal(32f / 33f, h[32, 5], 4);
	}

	[Fact]
	public void TerrainRoadLevelerSinksCellsUnderTheRoadAndLiftsItsEdges()
	{
		TestSetup.Fresh();
		Terrain land = Land("Valley", 10);
		// The road box spans x 10.5 to 20.5 with its top at y 5, on the Road layer.
		GameObject road = Box("Road", new Vector3(15.5f, 2.5f, 16), new Vector3(10, 5, 32), false);
		road.layer = LayerMask.NameToLayer("Road");
		Box("Bridge", new Vector3(25, 7, 16), new Vector3(4, 1, 40), false); // not on the road layer
		Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "1");
		try
		{
			land.gameObject.AddComponent<TerrainRoadLeveler>();
			Engine.Frame();
		}
		finally { Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", null); }
		// columns 11..20 lie under the road (x = column: 33 samples span 32); heights are 0..1 of the 10 high terrain
		float[,] h = land.terrainData.GetHeights(0, 0, 33, 33);
		Assert.Equal(0.45f, h[16, 15], 4);                           // road top 5 less 0.5
		Assert.Equal((4.5f + 3 / 14f + 3 / 28f) / 10f, h[16, 20], 4); // three neighbours off the road in each ring
		Assert.Equal((4.5f + 3 / 14f + 3 / 28f) / 10f, h[16, 11], 4);
		Assert.Equal((4.5f + 5 / 14f + 5 / 28f) / 10f, h[0, 20], 4);  // at the corner the row past the edge is off the road too
		// The cell just outside the road and the cell under the bridge both stay at 0.
		Assert.Equal(0f, h[16, 10]);
		Assert.Equal(0f, h[16, 26]);
	}

	[Fact]
	public void WaypointGizmosDrawTheRouteAndTheWalker()
	{
		TestSetup.Fresh();
		Transform group = ((GameObject)Object.Instantiate(Resources.Load("Pedestrians/PedestrianWalk"))).transform;
		// Earlier gizmo records are cleared, so the indexes count from this call.
		Gizmos.Drawn.Clear();
		Engine.Send("Route", "OnDrawGizmosSelected", null); // as the editor does for the selected object
		Assert.Equal(8, Gizmos.Drawn.Count); // a sphere and a ray at each of the four waypoints
		Assert.Contains(group.Find("Route/Waypoint2").position.ToString(), Gizmos.Drawn[4]);
		Assert.Equal(Color.green, Gizmos.color);
		Engine.Send("Pedestrian", "OnDrawGizmosSelected", null);
		// The pedestrian adds one drawing at its own position, in yellow.
		Assert.Contains(group.Find("Pedestrian").position.ToString(), Gizmos.Drawn[8]);
		Assert.Equal(Color.yellow, Gizmos.color);
	}
}

// The level scenes: the riding levels (one builder: the level GUI, the rider, the camera, straight
// roads with their off-road sides and finish, the abyss below), "Bowling", "Darts" and "story_1".
// Flacht has a terrain under its first road, Lausanne a lake below its road, San Francisco a
// pedestrian, crates and houses beside it.
// Roads are flat boxes, as the physics stand-in has boxes only; each runs from a start the code
// names (the scene's own first, then the missions' and the preview's) the way the rider faces.
using System.Reflection;
using UnityEngine;

public static class LevelScenes
{
	const float ROAD_WIDTH = 10f, OFF_ROAD_WIDTH = 10f, OFF_ROAD_TOUCH_TIME = 3f;

	public static readonly string[] FTG_LEVELS = new string[]
	{
		"City of Darkness", "Big Park", "Alrotia City", "Stairway Street", "Mega Park", "Petit Park",
		"Crazy Hills", "The Loop", "The Peak", "Crazy Road", "The Mountain"
	};

	/// <summary>A straight road: where the rider sets off on it, the way it faces, and how far the finish is.</summary>
	class Road
	{
		public Vector3 Start;
		public float Yaw, Length;
		public Road(float x, float y, float z, float yaw, float length) { Start = new Vector3(x, y, z); Yaw = yaw; Length = length; }
	}

	// ---------------------------------------------------------------- riding levels

	public static void Flacht()
	{
		// the scene's start is also the first mission's and the race preview's; the second road is "Slide Work"'s
		Riding(60f, new Road(10.4f, 49.32f, 87.5f, 91f, 100f), new Road(40.1f, 39.4f, 147.6f, 0f, 100f));
		// the editor's tools shape the terrain to a slope and to its first road, on the layer "Road" (with UNITY_IS_EDITOR=1)
		GameObject.Find("Road").layer = LayerMask.NameToLayer("Road");
		GameObject terrain = new GameObject("Terrain");
		terrain.transform.position = new Vector3(10f, 25f, 40f);
		terrain.AddComponent<Terrain>().terrainData = new TerrainData();
		terrain.AddComponent<TerrainLeveler>().level = new AnimationCurve(new Keyframe(0f, 0.8f), new Keyframe(1f, 0.2f));
		terrain.AddComponent<TerrainRoadLeveler>();
	}

	public static void Lausanne()
	{
		Riding(60f, new Road(0f, 30f, 0f, 0f, 100f));
		Water("Lake", 20f);
	}

	public static void SanFrancisco()
	{
		// the race road's finish is far: "Missions/SanFranciscoEarlyFinish" holds a nearer one; the second road is the trick start's
		Riding(120f, new Road(74.5f, 70f, 0f, 0f, 200f), new Road(74.5f, 55.6f, 430.5f, -10f, 100f));
		// on the sidewalks (the off-road sides) of the race road: a pedestrian and a stack of crates; houses behind
		Object.Instantiate(Resources.Load("Pedestrians/PedestrianWalk"), new Vector3(82f, 70f, 20f), Quaternion.identity);
		Crates(new Vector3(67.5f, 70f, 10f), 3);
		Houses(new Vector3(94.5f, 70f, 0f), 4);
	}

	/// <summary>The levels of GUIWindowFTGLevelSelection: one road each, longer the later the level.</summary>
	public static void FTGLevel()
	{
		int index = System.Array.IndexOf(FTG_LEVELS, Application.loadedLevelName);
		Riding(60f, new Road(0f, 50f, 0f, 0f, 100f + 20f * index));
	}

	static void Riding(float levelTime, params Road[] roads)
	{
		GameObject level = Level();
		GUILevelCreator creator = level.AddComponent<GUILevelCreator>();
		creator.m_guiType = GUIConst.Levels.GetDefaultType(Application.loadedLevelName);
		creator.m_levelTime = levelTime;

		Rider(roads[0].Start, roads[0].Yaw);
		MainCamera(roads[0].Start, roads[0].Yaw);

		float lowest = float.MaxValue;
		foreach (Road road in roads)
		{
			BuildRoad(road);
			lowest = Mathf.Min(lowest, road.Start.y);
		}
		// whatever falls off a road dies down here
		Box("Abyss", new Vector3(roads[0].Start.x, lowest - 30f, roads[0].Start.z), new Vector3(2000f, 10f, 2000f), true).AddComponent<DeadlySurface>();
	}

	/// <summary>
	/// The road's box holds the whole strip the rider rolls along; the off-road boxes lie along its
	/// long sides and kill after their touch time; the finish stands across its end.
	/// </summary>
	static void BuildRoad(Road road)
	{
		Quaternion rotation = Quaternion.Euler(0f, road.Yaw, 0f);
		Vector3 end = road.Start + rotation * Vector3.forward * road.Length;
		Vector3 side = rotation * Vector3.right * (ROAD_WIDTH * 0.5f);
		Bounds strip = new Bounds(road.Start + side, Vector3.zero);
		strip.Encapsulate(road.Start - side);
		strip.Encapsulate(end + side);
		strip.Encapsulate(end - side);

		Vector3 size = new Vector3(strip.size.x, 1f, strip.size.z);
		Vector3 center = new Vector3(strip.center.x, road.Start.y - 0.5f, strip.center.z);
		Box("Road", center, size, false);

		Vector3 across = size.z >= size.x ? Vector3.right : Vector3.forward;
		float offset = Vector3.Dot(size, across) * 0.5f + OFF_ROAD_WIDTH * 0.5f;
		Vector3 offRoadSize = size - across * Vector3.Dot(size, across) + across * OFF_ROAD_WIDTH;
		foreach (float sign in new float[] { -1f, 1f })
		{
			DeadlySurface offRoad = Box("OffRoad", center + across * offset * sign, offRoadSize, false).AddComponent<DeadlySurface>();
			offRoad.MAX_TOUCH_TIME = OFF_ROAD_TOUCH_TIME;
		}

		Finish("Finish", end + Vector3.up * 2f);
	}

	/// <summary>A finish: a trigger as wide as the road, with the sound it plays.</summary>
	public static GameObject Finish(string name, Vector3 position)
	{
		GameObject finish = Box(name, position, new Vector3(ROAD_WIDTH, 4f, ROAD_WIDTH), true);
		finish.AddComponent<AudioSource>().playOnAwake = false;
		finish.AddComponent<LevelEndSurface>();
		return finish;
	}

	// ---------------------------------------------------------------- mini games

	public static void Bowling()
	{
		Level().AddComponent<GUIBowlingLevel>();
		Rider(Vector3.zero, 0f);
		MainCamera(Vector3.zero, 0f);
		Box("Road", new Vector3(0f, -0.5f, 30f), new Vector3(4f, 1f, 64f), false);
		// the pit behind the pins stops what flies there
		Box("Pit", new Vector3(0f, 1f, 62.5f), new Vector3(4f, 2f, 1f), false);
		// whatever falls off the lane dies down here
		Box("Abyss", new Vector3(0f, -30f, 30f), new Vector3(2000f, 10f, 2000f), true).AddComponent<DeadlySurface>();

		GameObject line = Box("ThrowLine", new Vector3(0f, 1f, 20f), new Vector3(4f, 2f, 0.2f), true);
		line.AddComponent<DeadlySurface>().IS_DEATH_MESSAGE_SUPPRESSED = true;

		// four rows from the head pin
		for (int row = 0; row < 4; row++)
		{
			for (int i = 0; i <= row; i++)
			{
				GameObject pin = new GameObject("Pin");
				pin.transform.position = new Vector3((i - row * 0.5f) * 0.3f, 0f, 50f + row * 0.3f);
				pin.AddComponent<Rigidbody>().mass = 0.2f;
				BoxCollider box = pin.AddComponent<BoxCollider>();
				box.center = new Vector3(0f, 0.4f, 0f);
				box.size = new Vector3(0.12f, 0.8f, 0.12f);
				pin.AddComponent<BowlingPin>();
			}
		}
	}

	public static void Darts()
	{
		GameObject level = Level();
		Rider(Vector3.zero, 0f);
		MainCamera(Vector3.zero, 0f);
		Box("Road", new Vector3(0f, -0.5f, 15f), new Vector3(10f, 1f, 34f), false);

		// upright, facing the rider, 20 at the top: its up is the face's normal, its forward points to 20;
		// ridden into straight, the rider's middle meets its centre
		GameObject board = new GameObject("Dartboard");
		board.transform.position = new Vector3(0f, 0.9f, 30f);
		board.transform.rotation = Quaternion.LookRotation(Vector3.up, Vector3.back);
		board.AddComponent<BoxCollider>().size = new Vector3(2.6f, 0.2f, 2.6f);
		// the rider sticks in the board like a dart
		board.AddComponent<StickySurface>();
		Dartboard dartboard = board.AddComponent<Dartboard>();
		dartboard.m_numbers = new int[] { 20, 1, 18, 4, 13, 6, 10, 15, 2, 17, 3, 19, 7, 16, 8, 11, 14, 9, 12, 5 };
		dartboard.m_numberAreaMinAngles = new float[20];
		dartboard.m_numberAreaMaxAngles = new float[20];
		for (int i = 0; i < 20; i++)
		{
			dartboard.m_numberAreaMinAngles[i] = -9f + 18f * i;
			dartboard.m_numberAreaMaxAngles[i] = 9f + 18f * i;
		}
		dartboard.m_bulleye_distMax = 0.05f;
		dartboard.m_bull_distMax = 0.12f;
		// the triple ring halfway out, the double ring at the edge
		dartboard.m_triple_distMin = 0.55f;
		dartboard.m_triple_distMax = 0.65f;
		dartboard.m_double_distMin = 0.9f;
		dartboard.m_double_distMax = 1f;

		GUIDartsLevel darts = level.AddComponent<GUIDartsLevel>();
		typeof(GUIDartsLevel).GetField("LevelDartboard", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(darts, dartboard);
	}

	// ---------------------------------------------------------------- the story

	public static void Story1()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("Story").AddComponent<StartEndStory>();
		Bubble("Friend", new string[] { "Hey, you made it down Flacht!", "Not bad for a first try." },
			new Vector2(120f, 80f), "BubbleLeft");
		Bubble("Rider", new string[] { "Thanks, that was fun!#I nearly fell off...", "Let's go again!@Next time I'll stay on the road." },
			new Vector2(480f, 120f), "BubbleRight");
	}

	static void Bubble(string name, string[] texts, Vector2 position, string style)
	{
		SpeechBubbleOnEvent bubble = new GameObject(name).AddComponent<SpeechBubbleOnEvent>();
		bubble.SpeechTextArray = texts;
		bubble.SpeechPosArray = new Vector2[texts.Length];
		bubble.SpeechBubbleStylesArray = new string[texts.Length];
		for (int i = 0; i < texts.Length; i++)
		{
			bubble.SpeechPosArray[i] = position;
			bubble.SpeechBubbleStylesArray[i] = style;
		}
	}

	// ---------------------------------------------------------------- parts

	/// <summary>The object carrying the level GUI, with the light (and its sound) GUITrickLevel reads.</summary>
	static GameObject Level()
	{
		GameObject level = new GameObject("Level");
		level.AddComponent<AudioSource>().playOnAwake = false;
		GameObject light = new GameObject("Light");
		light.transform.parent = level.transform;
		light.AddComponent<Light>().type = LightType.Directional;
		light.AddComponent<AudioSource>().playOnAwake = false;
		return level;
	}

	/// <summary>The rider: a box as tall as the character, which the PlayerController generates below it.</summary>
	static GameObject Rider(Vector3 position, float yaw)
	{
		GameObject rider = new GameObject("Player");
		rider.tag = "Player";
		rider.transform.position = position;
		rider.transform.rotation = Quaternion.Euler(0f, yaw, 0f);
		rider.AddComponent<Rigidbody>().freezeRotation = true;
		BoxCollider box = rider.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, 0.9f, 0f);
		box.size = new Vector3(0.6f, 1.8f, 1.2f);
		rider.AddComponent<PlayerController>();
		return rider;
	}

	/// <summary>The main camera behind the rider's start, with the wind that follows the rider's speed.</summary>
	static GameObject MainCamera(Vector3 start, float yaw)
	{
		Quaternion rotation = Quaternion.Euler(15f, yaw, 0f);
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.rotation = rotation;
		camera.transform.position = start + Vector3.up * 1f - rotation * Vector3.forward * 5f;
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>().playOnAwake = false;
		camera.AddComponent<CameraWind>().SoundWind = (AudioClip)Resources.Load("Sound/Misc/Wind");
		// the image effects that the quality settings switch and remove
		camera.AddComponent<GlowEffect>();
		camera.AddComponent<SSAOEffect>();
		camera.AddComponent<BloomAndLensFlares>();
		camera.AddComponent<Vignetting>();
		camera.AddComponent<AntialiasingAsPostEffect>();
		return camera;
	}

	/// <summary>Water below the roads: what falls in dies, and its height is the surface the dead body floats up to.</summary>
	static void Water(string name, float surface)
	{
		GameObject water = Box(name, new Vector3(0f, surface, 0f), new Vector3(2000f, 10f, 2000f), true);
		water.tag = "Water";
		water.GetComponent<BoxCollider>().center = Vector3.down * 5f;
		water.AddComponent<DeadlySurface>();
	}

	/// <summary>A row of house fronts along the road (one placeholder quad each), merged into one mesh at start.</summary>
	static void Houses(Vector3 start, int count)
	{
		GameObject houses = new GameObject("Houses");
		houses.AddComponent<CombineChildMeshes>();
		houses.AddComponent<StaticBatchCombine>();
		houses.AddComponent<QualityController>().DESTROY_ON_MOBILE_LOW_QUALITY = true;
		Mesh front = new Mesh();
		front.vertices = new Vector3[] { Vector3.zero, Vector3.up * 8f, new Vector3(0f, 8f, 10f), Vector3.forward * 10f };
		front.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
		Material wall = new Material(Shader.Find("Diffuse"));
		wall.name = "House";
		for (int i = 0; i < count; i++)
		{
			GameObject house = new GameObject("House");
			house.transform.parent = houses.transform;
			house.transform.position = start + Vector3.forward * 12f * i;
			house.AddComponent<MeshFilter>().sharedMesh = front;
			house.AddComponent<MeshRenderer>().sharedMaterial = wall;
		}
	}

	/// <summary>A stack of loose crates that sleep until struck; an event takes one away (DestroySelected: the
	/// next of the stack, or Destroy on a crate).</summary>
	static void Crates(Vector3 position, int count)
	{
		GameObject crates = new GameObject("Crates");
		crates.transform.position = position;
		DestroyOnEventSelected selected = crates.AddComponent<DestroyOnEventSelected>();
		selected.ToDestroy = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			GameObject crate = Box("Crate", position + Vector3.up * (0.5f + i), Vector3.one, false);
			crate.transform.parent = crates.transform;
			crate.AddComponent<Rigidbody>();
			crate.AddComponent<RigidbodySleepOnStart>();
			crate.AddComponent<DestroyOnEvent>();
			selected.ToDestroy[count - 1 - i] = crate;
		}
	}

	static GameObject Box(string name, Vector3 center, Vector3 size, bool trigger)
	{
		GameObject go = new GameObject(name);
		go.transform.position = center;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}
}

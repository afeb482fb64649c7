// Stand-in for Unity's built-in components: AudioSource (plays silently for the clip's length),
// Animation (plays named clips for their length), Camera, Light, renderers, particle emitters,
// Terrain with a real height map, joints, layers and gizmos. There is no renderer and no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, playOnAwake = true;
		float m_startedAt = -1f;
		/// <summary>Every clip started on this source, newest last (PlayOneShot ones too).</summary>
		public List<string> Played = new List<string>();

		internal override void OnCopied(Component original) { Played = new List<string>(); m_startedAt = -1f; }

		public bool isPlaying
		{
			get
			{
				if (m_startedAt < 0 || clip == null) return false;
				return loop || (Time.realtimeSinceStartup - m_startedAt) * Mathf.Abs(pitch) < clip.length;
			}
		}
		public void Play()
		{
			m_startedAt = Time.realtimeSinceStartup;
			if (clip != null) Played.Add(clip.name);
		}
		public void Stop() { m_startedAt = -1f; }
		public void PlayOneShot(AudioClip oneShot) { PlayOneShot(oneShot, 1f); }
		public void PlayOneShot(AudioClip oneShot, float volumeScale) { if (oneShot != null) Played.Add(oneShot.name); }

		internal void AutoPlay() { if (playOnAwake && clip != null) Play(); }
	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		internal Animation m_owner;
		internal bool m_enabled;
		public AnimationClip clip;
		public string name;
		public float time, speed = 1f, weight;
		public int layer;
		public WrapMode wrapMode;
		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		public float length { get { return clip.length; } }
		internal bool Loops { get { WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_owner.wrapMode; return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever; } }
	}

	/// <summary>Clips play for their length on the game clock; no bone is moved.</summary>
	public class Animation : Behaviour
	{
		static List<Animation> s_all = new List<Animation>();
		internal List<AnimationState> m_states = new List<AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;

		public Animation() { s_all.Add(this); }
		internal override void OnCopied(Component original)
		{
			List<AnimationState> states = m_states;
			m_states = new List<AnimationState>();
			foreach (AnimationState s in states) AddClip(s.clip, s.name);
		}

		internal static void StepAll()
		{
			s_all.RemoveAll(delegate(Animation a) { return a.m_destroyed; });
			foreach (Animation a in s_all.ToArray())
			{
				if (a.gameObject == null || a.gameObject.m_isAsset || !a.enabled) continue;
				foreach (AnimationState s in a.m_states)
				{
					if (!s.m_enabled) continue;
					s.time += Time.deltaTime * s.speed;
					if (s.time >= s.length && !s.Loops) { s.m_enabled = false; s.time = 0; s.weight = 0; }
				}
			}
		}

		public AnimationState this[string name]
		{
			get { foreach (AnimationState s in m_states) if (s.name == name) return s; return null; }
		}
		// The clips a model brings, as its prefab file lists them.
		internal AnimationClip[] m_Animations
		{
			get { List<AnimationClip> clips = new List<AnimationClip>(); foreach (AnimationState s in m_states) clips.Add(s.clip); return clips.ToArray(); }
			set { foreach (AnimationClip c in value) if (this[c.name] == null) AddClip(c, c.name); }
		}
		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = this[newName];
			if (s == null) { s = new AnimationState(); s.m_owner = this; s.name = newName; m_states.Add(s); }
			s.clip = clip;
			s.wrapMode = clip.wrapMode;
		}

		public bool isPlaying { get { foreach (AnimationState s in m_states) if (s.m_enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.m_enabled; }

		public bool Play() { return clip != null ? Play(clip.name) : (m_states.Count > 0 && Play(m_states[0].name)); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			if (s == null) { Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in m_states)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.m_enabled = false; o.time = 0; o.weight = 0; }
			if (!s.m_enabled) s.time = 0;
			s.m_enabled = true;
			s.weight = 1f;
			return true;
		}
		public void CrossFade(string name, float fadeLength) { CrossFade(name, fadeLength, PlayMode.StopSameLayer); }
		/// <summary>
		/// This stub ignores fadeLength and switches to the clip at once with full weight, where
		/// Unity blends the weights over that many seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, far = 1000f;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float nx = (position.x / Screen.width) * 2f - 1f, ny = (position.y / Screen.height) * 2f - 1f;
			Vector3 dir = new Vector3(nx * h * Screen.width / Screen.height, ny * h, 1f);
			// The ray starts at the camera's position and spans the whole screen, whereas Unity
			// starts it on the near clip plane and honours the camera's viewport rect.
			return new Ray(transform.position, transform.TransformDirection(dir));
		}
	}

	public enum LightType { Spot, Directional, Point }
	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public LightShadows shadows;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows = true, receiveShadows = true;
		internal Material[] m_materials = new Material[0];
		bool m_instanced;
		internal override void OnCopied(Component original) { m_materials = (Material[])m_materials.Clone(); m_instanced = false; }

		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}
		public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = (Material[])value.Clone(); m_instanced = false; } }
		/// <summary>The first access gives this renderer its own copies, as Unity does.</summary>
		public Material[] materials
		{
			get
			{
				if (!m_instanced)
				{
					for (int i = 0; i < m_materials.Length; i++)
						if (m_materials[i] != null) { m_materials[i] = new Material(m_materials[i]); m_materials[i].name += " (Instance)"; }
					m_instanced = true;
				}
				return (Material[])m_materials.Clone();
			}
			set { m_materials = (Material[])value.Clone(); m_instanced = true; }
		}
		public Material material
		{
			get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
			set { sharedMaterial = value; m_instanced = true; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
		/// <summary>The mesh's bounds in the renderer's own space.</summary>
		public Bounds localBounds
		{
			get { return sharedMesh != null ? sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one); }
		}
		/// <summary>The world-space box around the corners of localBounds.</summary>
		public Bounds bounds
		{
			get
			{
				Bounds local = localBounds, world = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					world.Encapsulate(transform.TransformPoint(local.center + Vector3.Scale(local.extents, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1))));
				return world;
			}
		}
		public bool updateWhenOffscreen;
	}
	public class ParticleRenderer : Renderer { }

	public class MeshFilter : Component
	{
		Mesh m_mesh;
		bool m_instanced;
		public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; m_instanced = false; } }
		/// <summary>The first access gives this filter its own copy, as Unity does.</summary>
		public Mesh mesh
		{
			get
			{
				if (!m_instanced && m_mesh != null) { m_mesh = (Mesh)Object.Instantiate(m_mesh); m_instanced = true; }
				return m_mesh;
			}
			set { m_mesh = value; m_instanced = true; }
		}
		internal override void OnCopied(Component original) { m_instanced = false; }
	}

	public struct Particle
	{
		public Vector3 position, velocity;
		public float size;
	}

	/// <summary>Emits particles with positions and energies; nothing is drawn.</summary>
	public class ParticleEmitter : Component
	{
		public float minSize = 0.1f, maxSize = 0.1f, minEmission = 50f, maxEmission = 50f;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public bool enabled = true;
		List<Particle> m_particles = new List<Particle>();
		internal override void OnCopied(Component original) { m_particles = new List<Particle>(); }
		public int particleCount { get { return m_particles.Count; } }
		public void Emit() { Emit((int)Random.Range(minEmission, maxEmission)); }
		/// <summary>
		/// Particles are only stored: nothing here moves or removes them, so particleCount keeps
		/// growing with each Emit, unlike Unity's legacy emitter, where particles travel and
		/// expire.
		/// </summary>
		public void Emit(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Particle p = new Particle();
				p.position = transform.position;
				p.velocity = worldVelocity + transform.TransformDirection(localVelocity) + Vector3.Scale(Random.insideUnitSphere, rndVelocity);
				p.size = Random.Range(minSize, maxSize);
				m_particles.Add(p);
			}
		}
	}

	public class TerrainData : Object
	{
		float[,] m_heights = new float[33, 33];
		public Vector3 size = new Vector3(100, 30, 100);
		public int heightmapWidth { get { return m_heights.GetLength(1); } }
		public int heightmapHeight { get { return m_heights.GetLength(0); } }
		/// <summary>Heights are indexed [z, x] and lie in 0..1 of size.y.</summary>
		public float[,] GetHeights(int xBase, int yBase, int width, int height)
		{
			float[,] r = new float[height, width];
			for (int z = 0; z < height; z++) for (int x = 0; x < width; x++) r[z, x] = m_heights[yBase + z, xBase + x];
			return r;
		}
		public void SetHeights(int xBase, int yBase, float[,] heights)
		{
			for (int z = 0; z < heights.GetLength(0); z++)
				for (int x = 0; x < heights.GetLength(1); x++) m_heights[yBase + z, xBase + x] = Mathf.Clamp01(heights[z, x]);
		}
		internal override void OnClone() { m_heights = (float[,])m_heights.Clone(); }
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;
		public float heightmapPixelError = 5f, basemapDistance = 1000f, treeDistance = 5000f, treeBillboardDistance = 50f,
			detailObjectDistance = 80f, detailObjectDensity = 1f;
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = float.PositiveInfinity, breakTorque = float.PositiveInfinity;
	}
	public class CharacterJoint : Joint { }

	/// <summary>Static batching only changes how a renderer draws; there is nothing to merge here.</summary>
	public static class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot) { }
	}

	public struct LayerMask
	{
		static readonly string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "", "Road", "Player", "DeadPlayer", "Ragdoll" };
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { LayerMask m; m.value = v; return m; }
		/// <summary>
		/// Layer names come from this fixed table instead of the project's settings; a name not in
		/// it gives -1, as in Unity.
		/// </summary>
		public static int NameToLayer(string layerName) { return Array.IndexOf(s_names, layerName); }
	}

	/// <summary>Gizmos are recorded as text lines, the newest frame's only.</summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static List<string> Drawn = new List<string>();
		/// <summary>
		/// The sphere and ray are recorded with their coordinates as passed; Gizmos.matrix and
		/// Gizmos.color are not applied, whereas Unity draws through that matrix and in that
		/// colour.
		/// </summary>
		public static void DrawSphere(Vector3 center, float radius) { Drawn.Add("Sphere " + center + " r=" + radius); }
		public static void DrawRay(Vector3 from, Vector3 direction) { Drawn.Add("Ray " + from + " " + direction); }
	}
}

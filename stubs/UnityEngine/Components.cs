// Stand-in for Unity's built-in components: AudioSource (plays silently for the clip's length),
// Animation (plays named clips for their length), Camera, Light, renderers, particle emitters,
// Terrain with a real height map, joints, layers and gizmos. There is no renderer and no sound.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, minDistance = 1f, maxDistance = 500f, panLevel = 1f;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume;
		float m_startedAt = -1f;
		float m_pausedAt = -1f;
		/// <summary>Every clip started on this source, newest last (PlayOneShot ones too).</summary>
		public List<string> Played = new List<string>();

		internal override void OnCopied(Component original) { Played = new List<string>(); m_startedAt = -1f; }

		public bool isPlaying
		{
			get
			{
				if (m_startedAt < 0 || clip == null || m_pausedAt >= 0) return false;
				return loop || (Time.realtimeSinceStartup - m_startedAt) * Mathf.Abs(pitch) < clip.length;
			}
		}
		public float time
		{
			get { return m_startedAt < 0 || clip == null ? 0f : Mathf.Repeat((Time.realtimeSinceStartup - m_startedAt) * Mathf.Abs(pitch), Mathf.Max(clip.length, 0.0001f)); }
			set { m_startedAt = Time.realtimeSinceStartup - value; }
		}
		public void Play()
		{
			m_pausedAt = -1f;
			m_startedAt = Time.realtimeSinceStartup;
			if (clip != null) Played.Add(clip.name);
		}
		public void Play(ulong delay) { Play(); }
		public void Stop() { m_startedAt = -1f; m_pausedAt = -1f; }
		public void Pause() { if (m_startedAt >= 0) m_pausedAt = Time.realtimeSinceStartup; }
		public void PlayOneShot(AudioClip oneShot) { PlayOneShot(oneShot, 1f); }
		public void PlayOneShot(AudioClip oneShot, float volumeScale) { if (oneShot != null) Played.Add(oneShot.name); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

		internal void AutoPlay() { if (playOnAwake && clip != null) Play(); }
	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationBlendMode { Blend, Additive }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public float frameRate = 30f;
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
		public AnimationBlendMode blendMode;
		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return length > 0 ? time / length : 1f; } set { time = value * length; } }
		public void AddMixingTransform(Transform mix) { }
		internal bool Loops { get { WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_owner.wrapMode; return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever; } }
	}

	/// <summary>Clips play for their length on the game clock; no bone is moved.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		static List<Animation> s_all = new List<Animation>();
		internal List<AnimationState> m_states = new List<AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true, animatePhysics;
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
		public int GetClipCount() { return m_states.Count; }
		// The clips a model brings, as its prefab file lists them.
		internal AnimationClip[] m_Animations
		{
			get { List<AnimationClip> clips = new List<AnimationClip>(); foreach (AnimationState s in m_states) clips.Add(s.clip); return clips.ToArray(); }
			set { foreach (AnimationClip c in value) if (this[c.name] == null) AddClip(c, c.name); }
		}
		public IEnumerator GetEnumerator() { return m_states.GetEnumerator(); }
		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = this[newName];
			if (s == null) { s = new AnimationState(); s.m_owner = this; s.name = newName; m_states.Add(s); }
			s.clip = clip;
			s.wrapMode = clip.wrapMode;
		}
		public void RemoveClip(string clipName) { m_states.RemoveAll(delegate(AnimationState s) { return s.name == clipName; }); }

		public bool isPlaying { get { foreach (AnimationState s in m_states) if (s.m_enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.m_enabled; }

		public bool Play() { return clip != null ? Play(clip.name) : (m_states.Count > 0 && Play(m_states[0].name)); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(PlayMode mode) { return Play(); }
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
		public void CrossFade(string name) { CrossFade(name, 0.3f, PlayMode.StopSameLayer); }
		public void CrossFade(string name, float fadeLength) { CrossFade(name, fadeLength, PlayMode.StopSameLayer); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
		public void Blend(string name) { Blend(name, 1f, 0.3f); }
		public void Blend(string name, float targetWeight) { Blend(name, targetWeight, 0.3f); }
		public void Blend(string name, float targetWeight, float fadeLength)
		{
			AnimationState s = this[name];
			if (s == null) return;
			if (!s.m_enabled) s.time = 0;
			s.m_enabled = true;
			s.weight = targetWeight;
		}
		public AnimationState PlayQueued(string name) { Play(name); return this[name]; }
		public void Stop() { foreach (AnimationState s in m_states) { s.m_enabled = false; s.time = 0; } }
		public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.m_enabled = false; s.time = 0; } }
		public void Sample() { }
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit, Forward, DeferredLighting }
	[Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, near = 0.3f, far = 1000f, depth, aspect = 16f / 9f, orthographicSize = 5f;
		public bool orthographic;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
		public DepthTextureMode depthTextureMode;
		public int cullingMask = -1;
		public float nearClipPlane { get { return near; } set { near = value; } }
		public float farClipPlane { get { return far; } set { far = value; } }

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
			return new Ray(transform.position, transform.TransformDirection(dir));
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformPoint(position);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			if (Mathf.Abs(local.z) < 1e-6f) local.z = 1e-6f;
			float nx = local.x / (local.z * h * Screen.width / Screen.height), ny = local.y / (local.z * h);
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}
	}

	public enum LightType { Spot, Directional, Point }
	public enum LightShadows { None, Hard, Soft }
	public enum LightRenderMode { Auto, ForcePixel, ForceVertex }

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public LightShadows shadows;
		public LightRenderMode renderMode;
		public Color color = Color.white;
		public float intensity = 1f, range = 10f, spotAngle = 30f, shadowStrength = 1f;
		public int cullingMask = -1;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows = true, receiveShadows = true;
		public int lightmapIndex = -1;
		internal Material[] m_materials = new Material[0];
		bool m_instanced;
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
		public bool isVisible { get { return enabled; } }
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
		public Transform[] bones = new Transform[0];
		public Transform rootBone;
		/// <summary>The mesh's bounds in the renderer's own space.</summary>
		public Bounds localBounds
		{
			get { return sharedMesh != null ? sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one); }
			set { }
		}
		public bool updateWhenOffscreen;
	}
	public class LineRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time = 5f; }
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
		public float energy, startEnergy, size;
		public Color color;
	}

	/// <summary>Emits particles with positions and energies; nothing is drawn.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit = true, useWorldSpace = true;
		public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3f, maxEnergy = 3f, minEmission = 50f, maxEmission = 50f, emitterVelocityScale;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public bool enabled = true;
		List<Particle> m_particles = new List<Particle>();
		internal override void OnCopied(Component original) { m_particles = new List<Particle>(); }
		public int particleCount { get { return m_particles.Count; } }
		public Particle[] particles { get { return m_particles.ToArray(); } set { m_particles = new List<Particle>(value); } }
		public void Emit() { Emit((int)Random.Range(minEmission, maxEmission)); }
		public void Emit(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Particle p = new Particle();
				p.position = transform.position;
				p.velocity = worldVelocity + transform.TransformDirection(localVelocity) + Vector3.Scale(Random.insideUnitSphere, rndVelocity);
				p.energy = p.startEnergy = Random.Range(minEnergy, maxEnergy);
				p.size = Random.Range(minSize, maxSize);
				m_particles.Add(p);
			}
		}
		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color)
		{
			Particle p = new Particle();
			p.position = pos; p.velocity = velocity; p.size = size; p.energy = p.startEnergy = energy; p.color = color;
			m_particles.Add(p);
		}
		public void ClearParticles() { m_particles.Clear(); }
	}
	public class ParticleAnimator : Component { public bool autodestruct; }

	public class TerrainData : Object
	{
		float[,] m_heights = new float[33, 33];
		public Vector3 size = new Vector3(100, 30, 100);
		public int heightmapWidth { get { return m_heights.GetLength(1); } }
		public int heightmapHeight { get { return m_heights.GetLength(0); } }
		public int heightmapResolution
		{
			get { return heightmapWidth; }
			set { m_heights = new float[value, value]; }
		}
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
		public float GetHeight(int x, int y) { return m_heights[y, x] * size.y; }
		internal override void OnClone() { m_heights = (float[,])m_heights.Clone(); }
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;
		public float heightmapPixelError = 5f, basemapDistance = 1000f, treeDistance = 5000f, treeBillboardDistance = 50f,
			detailObjectDistance = 80f, detailObjectDensity = 1f, treeCrossFadeLength = 5f;
		public int treeMaximumFullLODCount = 50;
		public bool castShadows = true;
		public static Terrain activeTerrain { get { return (Terrain)Object.FindObjectOfType(typeof(Terrain)); } }
		public float SampleHeight(Vector3 worldPosition)
		{
			if (terrainData == null) return 0f;
			Vector3 local = worldPosition - transform.position;
			int x = Mathf.Clamp(Mathf.RoundToInt(local.x / terrainData.size.x * (terrainData.heightmapWidth - 1)), 0, terrainData.heightmapWidth - 1);
			int z = Mathf.Clamp(Mathf.RoundToInt(local.z / terrainData.size.z * (terrainData.heightmapHeight - 1)), 0, terrainData.heightmapHeight - 1);
			return terrainData.GetHeight(x, z);
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor, axis = Vector3.right;
		public float breakForce = float.PositiveInfinity, breakTorque = float.PositiveInfinity;
	}
	public struct SoftJointLimit { public float limit, spring, damper, bounciness; }
	public class CharacterJoint : Joint
	{
		public Vector3 swingAxis = Vector3.up;
		public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit, swing2Limit;
	}
	public class HingeJoint : Joint { }
	public class FixedJoint : Joint { }
	public class SpringJoint : Joint { public float spring, damper; }
	public class ConfigurableJoint : Joint { }

	public class Projector : Behaviour { public Material material; }
	public class GUITexture : Behaviour { public Texture texture; public Color color = Color.gray; }
	public class GUIText : Behaviour { public string text; }
	public class GUILayer : Behaviour { }
	public class AudioListenerComponent : Behaviour { }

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
		public static int NameToLayer(string layerName) { return Array.IndexOf(s_names, layerName); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < s_names.Length ? s_names[layer] : string.Empty; }
	}

	/// <summary>Gizmos are recorded as text lines, the newest frame's only.</summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static List<string> Drawn = new List<string>();
		public static void DrawSphere(Vector3 center, float radius) { Drawn.Add("Sphere " + center + " r=" + radius); }
		public static void DrawWireSphere(Vector3 center, float radius) { Drawn.Add("WireSphere " + center + " r=" + radius); }
		public static void DrawRay(Vector3 from, Vector3 direction) { Drawn.Add("Ray " + from + " " + direction); }
		public static void DrawLine(Vector3 from, Vector3 to) { Drawn.Add("Line " + from + " " + to); }
		public static void DrawCube(Vector3 center, Vector3 size) { Drawn.Add("Cube " + center + " " + size); }
		public static void DrawWireCube(Vector3 center, Vector3 size) { Drawn.Add("WireCube " + center + " " + size); }
	}
}

// Stand-in for Unity's assets: textures (width and height read from the file), audio clips (a length
// and no sound), materials, shaders, meshes with real vertex data, movie textures that play for
// their length, physic materials and animation curves.
using System;
using System.Collections.Generic;

namespace UnityEngine
{

	public class Texture : Object
	{
		internal int m_width, m_height;
		public virtual int width { get { return m_width; } set { m_width = value; } }
		public virtual int height { get { return m_height; } set { m_height = value; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { m_width = width; m_height = height; }

		/// <summary>Reads width and height from PNG or JPEG data; the pixels are not kept.</summary>
		internal static Texture2D FromBytes(string name, byte[] data)
		{
			int w = 0, h = 0;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P')
			{
				w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			else if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length)
				{
					if (data[i] != 0xFF) { i++; continue; }
					byte marker = data[i + 1];
					int len = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3) { h = (data[i + 5] << 8) | data[i + 6]; w = (data[i + 7] << 8) | data[i + 8]; break; }
					i += 2 + len;
				}
			}
			else return null;
			Texture2D t = new Texture2D(w, h);
			t.name = name;
			return t;
		}
	}


	/// <summary>A movie plays silently for its duration once Play is called.</summary>
	public class MovieTexture : Texture
	{
		public float duration = 1f;
		public bool loop;
		float m_startedAt = -1f;
		public bool isPlaying { get { return m_startedAt >= 0 && (loop || Time.time - m_startedAt < duration); } }
		public void Play() { m_startedAt = Time.time; }
		public void Stop() { m_startedAt = -1f; }
	}

	public class AudioClip : Object
	{
		public float length;

		/// <summary>Reads the length of a WAV file; other data counts as one second of sound.</summary>
		internal static AudioClip FromBytes(string name, byte[] data)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.length = 1f;
			if (data.Length >= 44 && data[0] == 'R' && data[1] == 'I' && data[8] == 'W')
			{
				int channels = BitConverter.ToInt16(data, 22);
				int rate = BitConverter.ToInt32(data, 24);
				int bits = BitConverter.ToInt16(data, 34);
				int pos = 12;
				while (pos + 8 <= data.Length)
				{
					int size = BitConverter.ToInt32(data, pos + 4);
					if (data[pos] == 'd' && data[pos + 1] == 'a' && data[pos + 2] == 't' && data[pos + 3] == 'a')
					{
						int frame = Math.Max(1, channels * bits / 8);
						c.length = rate > 0 ? (float)(size / frame) / rate : 0f;
						break;
					}
					pos += 8 + size;
				}
			}
			return c;
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader carrying that name, whereas Unity's Shader.Find returns null
		/// for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
		/// <summary>
		/// This stub always answers true; in Unity it depends on whether the graphics hardware can
		/// run the shader.
		/// </summary>
		public bool isSupported { get { return true; } }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			name = source.name; shader = source.shader; color = source.color; mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
		}
		internal Material() { }
		// As in Unity, a material has the _MainTex slot of its shader, texture or not; only the colour-only shaders lack it.
		public bool HasProperty(string propertyName) { return propertyName == "_Color" || (propertyName == "_MainTex" && !shader.name.EndsWith("Color")); }
	}

	public enum PhysicMaterialCombine { Average = 0, Multiply = 1, Minimum = 2, Maximum = 3 }

	public class PhysicMaterial : Object
	{
		public float bounciness;
		public PhysicMaterialCombine bounceCombine;
		public PhysicMaterial() { }
		public PhysicMaterial(string name) { this.name = name; }
	}

	public class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		int[] m_triangles = new int[0];
		List<int[]> m_subMeshes = new List<int[]>();
		public Bounds bounds;
		public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])value.Clone(); RecalculateBounds(); } }
		public int vertexCount { get { return m_vertices.Length; } }
		public int[] triangles
		{
			get { return (int[])m_triangles.Clone(); }
			set { m_triangles = (int[])value.Clone(); m_subMeshes.Clear(); m_subMeshes.Add(m_triangles); }
		}
		public int[] GetTriangles(int submesh) { return submesh < m_subMeshes.Count ? (int[])m_subMeshes[submesh].Clone() : (submesh == 0 ? triangles : new int[0]); }
		internal override void OnClone()
		{
			m_vertices = (Vector3[])m_vertices.Clone();
			m_triangles = (int[])m_triangles.Clone();
			m_subMeshes = new List<int[]>(m_subMeshes);
		}
		public void RecalculateBounds()
		{
			if (m_vertices.Length == 0) { bounds = new Bounds(); return; }
			Bounds b = new Bounds(m_vertices[0], Vector3.zero);
			foreach (Vector3 v in m_vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[m_vertices.Length];
			for (int i = 0; i + 2 < m_triangles.Length; i += 3)
			{
				Vector3 a = m_vertices[m_triangles[i]], b = m_vertices[m_triangles[i + 1]], c = m_vertices[m_triangles[i + 2]];
				Vector3 f = Vector3.Cross(b - a, c - a);
				n[m_triangles[i]] += f; n[m_triangles[i + 1]] += f; n[m_triangles[i + 2]] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}

		public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true); }
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes)
		{
			List<Vector3> verts = new List<Vector3>();
			List<Vector3> norms = new List<Vector3>();
			List<Vector2> uvs = new List<Vector2>();
			List<int[]> subs = new List<int[]>();
			List<int> merged = new List<int>();
			foreach (CombineInstance ci in combine)
			{
				if (ci.mesh == null) continue;
				int offset = verts.Count;
				foreach (Vector3 v in ci.mesh.m_vertices) verts.Add(ci.transform.MultiplyPoint3x4(v));
				Vector3[] n = ci.mesh.normals;
				for (int i = 0; i < ci.mesh.m_vertices.Length; i++) norms.Add(i < n.Length ? ci.transform.MultiplyVector(n[i]).normalized : Vector3.zero);
				Vector2[] u = ci.mesh.uv;
				for (int i = 0; i < ci.mesh.m_vertices.Length; i++) uvs.Add(i < u.Length ? u[i] : Vector2.zero);
				int[] tris = ci.mesh.GetTriangles(ci.subMeshIndex);
				int[] shifted = new int[tris.Length];
				for (int i = 0; i < tris.Length; i++) shifted[i] = tris[i] + offset;
				if (mergeSubMeshes) merged.AddRange(shifted); else subs.Add(shifted);
			}
			m_vertices = verts.ToArray();
			normals = norms.ToArray();
			uv = uvs.ToArray();
			m_subMeshes.Clear();
			if (mergeSubMeshes) subs.Add(merged.ToArray());
			foreach (int[] s in subs) m_subMeshes.Add(s);
			List<int> all = new List<int>();
			foreach (int[] t in m_subMeshes) all.AddRange(t);
			m_triangles = all.ToArray();
			RecalculateBounds();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

	/// <summary>A curve through its keys, each segment a cubic Hermite with the keys' tangents.</summary>
	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
		public AnimationCurve() : this(new Keyframe[0]) { }
		/// <summary>
		/// This stub always inserts the key, even where one already sits at that time, and returns
		/// the index of the first key at that time; Unity adds nothing in that case and returns -1.
		/// </summary>
		public int AddKey(float time, float value)
		{
			List<Keyframe> list = new List<Keyframe>(keys);
			list.Add(new Keyframe(time, value));
			list.Sort(delegate(Keyframe a, Keyframe b) { return a.time.CompareTo(b.time); });
			keys = list.ToArray();
			return list.FindIndex(delegate(Keyframe k) { return k.time == time; });
		}
		/// <summary>
		/// Unity applies the curve's preWrapMode and postWrapMode outside the key range; this stub
		/// has no such modes and always holds the first or last key's value there.
		/// </summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			if (time >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
			for (int i = 0; i + 1 < keys.Length; i++)
			{
				Keyframe a = keys[i], b = keys[i + 1];
				if (time > b.time) continue;
				float dt = b.time - a.time;
				if (dt <= 0) return b.value;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return keys[keys.Length - 1].value;
		}
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0));
		}
	}
}

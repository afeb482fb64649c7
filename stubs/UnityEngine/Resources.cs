// Stand-in for Unity's Resources: Load(path) finds the file under src/Resources (or the folder the
// setting UNITY_RESOURCES names). Images (.png, .jpg) become textures, sounds (.wav) audio clips,
// and .txt files are assets in one plain text format:
//   first line   !TypeName              the asset's type (GUISkin, Material, GameObject, StringHolder, ...)
//   name value                          sets a field or property (dotted paths reach inside: normal.textColor)
//   name value (again)                  appends to an array field
//   style NAME                          (GUISkin) the style that the next lines set, made if missing
//   object PATH                         (GameObject) an object of the prefab, children as Root/Child
//   tag, layer, active, position, rotation, scale   the current object's own values (local)
//   component TYPE                      adds a component; the next name/value lines set it
// Values: numbers, true/false, enum names, "x y z" vectors, "r g b a" colours, text with \n,
// @res:Path for another resource and @Path for an object of the same prefab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static string s_root;

		/// <summary>
		/// Unity merges every folder named Resources under the project's Assets. This stub reads
		/// one folder only: the one UNITY_RESOURCES names, or else the first src/Resources found
		/// walking up from the working directory and then from the application's base directory.
		/// Failing both, it uses src/Resources under the working directory even if that folder is
		/// absent. The choice is cached after the first call.
		/// </summary>
		public static string Root
		{
			get
			{
				if (s_root != null) return s_root;
				string env = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
				if (!string.IsNullOrEmpty(env)) return s_root = env;
				foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
					for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					{
						string candidate = Path.Combine(d.FullName, "src", "Resources");
						if (Directory.Exists(candidate)) return s_root = candidate;
					}
				return s_root = Path.Combine(Directory.GetCurrentDirectory(), "src", "Resources");
			}
		}

		/// <summary>
		/// Unity also offers typed overloads such as Load&lt;T&gt;(path) and Load(path, Type),
		/// while this stub has only the untyped form. Here a path is matched to a raw file on disk,
		/// trying the image, then the sound, then the .txt extensions in that order.
		/// </summary>
		public static Object Load(string path)
		{
			Object o;
			if (s_cache.TryGetValue(path, out o) && o != null) return o;
			o = LoadFile(path);
			if (o != null) s_cache[path] = o;
			return o;
		}

		static Object LoadFile(string path)
		{
			string baseName = Path.Combine(Root, path.Replace('/', Path.DirectorySeparatorChar));
			string name = Path.GetFileName(path);
			foreach (string ext in new string[] { ".png", ".jpg" })
				if (File.Exists(baseName + ext)) return Texture2D.FromBytes(name, File.ReadAllBytes(baseName + ext));
			foreach (string ext in new string[] { ".wav", ".ogg" })
				if (File.Exists(baseName + ext)) return AudioClip.FromBytes(name, File.ReadAllBytes(baseName + ext));
			if (File.Exists(baseName + ".txt")) return Parse(name, File.ReadAllLines(baseName + ".txt"));
			return null;
		}

		// ---- the text format

		static Object Parse(string assetName, string[] lines)
		{
			int first = 0;
			while (first < lines.Length && (lines[first].Trim().Length == 0 || lines[first].TrimStart().StartsWith("#"))) first++;
			string typeName = lines[first].Trim().TrimStart('!');
			if (typeName == "GameObject") return ParsePrefab(assetName, lines, first + 1);
			Type type = Engine.FindType(typeName);
			if (type == null) throw new InvalidDataException("Resources: unknown asset type " + typeName);
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = assetName;
			object target = asset;
			HashSet<string> seen = new HashSet<string>();
			for (int i = first + 1; i < lines.Length; i++)
			{
				string key, value;
				if (!Split(lines[i], out key, out value)) continue;
				if (key == "style" && asset is GUISkin)
				{
					GUISkin skin = (GUISkin)asset;
					GUIStyle style = skin.FindStyle(value);
					if (style == null)
					{
						style = new GUIStyle();
						style.name = value;
						List<GUIStyle> custom = new List<GUIStyle>(skin.customStyles);
						custom.Add(style);
						skin.customStyles = custom.ToArray();
					}
					target = style;
					seen.Clear();
					continue;
				}
				SetMember(target, key, value, seen, null);
			}
			return asset;
		}

		static bool Split(string line, out string key, out string value)
		{
			key = value = null;
			string t = line.Trim();
			if (t.Length == 0 || t.StartsWith("#")) return false;
			int sp = t.IndexOfAny(new char[] { ' ', '\t' });
			key = sp < 0 ? t : t.Substring(0, sp);
			value = sp < 0 ? string.Empty : t.Substring(sp + 1).Trim();
			return true;
		}

		static Object ParsePrefab(string assetName, string[] lines, int start)
		{
			bool outer = Engine.s_buildingAsset;
			Engine.s_buildingAsset = true;
			Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
			List<KeyValuePair<object, string[]>> references = new List<KeyValuePair<object, string[]>>();
			GameObject root = null, current = null;
			object target = null;
			HashSet<string> seen = new HashSet<string>();
			try
			{
				for (int i = start; i < lines.Length; i++)
				{
					string key, value;
					if (!Split(lines[i], out key, out value)) continue;
					switch (key)
					{
						case "object":
							int slash = value.LastIndexOf('/');
							current = new GameObject(slash < 0 ? value : value.Substring(slash + 1));
							if (slash >= 0) current.transform.SetParentRaw(objects[value.Substring(0, slash)].transform);
							else if (root == null) root = current;
							objects[value] = current;
							target = null;
							break;
						case "component":
							target = current.AddComponent(Engine.FindType(value) ?? throw new InvalidDataException("Resources: unknown component " + value));
							seen.Clear();
							break;
						default:
							if (target == null)
							{
								switch (key)
								{
									case "tag": current.tag = value; break;
									case "layer": current.layer = int.Parse(value, CultureInfo.InvariantCulture); break;
									case "active": current.active = bool.Parse(value); break;
									case "position": current.transform.localPosition = (Vector3)ParseValue(typeof(Vector3), value); break;
									case "rotation": current.transform.localEulerAngles = (Vector3)ParseValue(typeof(Vector3), value); break;
									case "scale": current.transform.localScale = (Vector3)ParseValue(typeof(Vector3), value); break;
									default: throw new InvalidDataException("Resources: unknown object value " + key);
								}
							}
							else SetMember(target, key, value, seen, references);
							break;
					}
				}
				// references to several objects of the prefab fill an array in order
				Dictionary<object, HashSet<string>> filled = new Dictionary<object, HashSet<string>>();
				foreach (KeyValuePair<object, string[]> r in references)
				{
					GameObject go = objects[r.Value[1]];
					if (!filled.ContainsKey(r.Key)) filled[r.Key] = new HashSet<string>();
					SetMember(r.Key, r.Value[0], null, filled[r.Key], null, go);
				}
			}
			finally { Engine.s_buildingAsset = outer; }
			if (root != null) root.name = assetName;
			return root;
		}

		static void SetMember(object target, string path, string text, HashSet<string> seen, List<KeyValuePair<object, string[]>> references)
		{
			SetMember(target, path, text, seen, references, null);
		}

		// Sets target.path from text; an @Path reference to a prefab object is resolved later.
		static void SetMember(object target, string path, string text, HashSet<string> seen, List<KeyValuePair<object, string[]>> references, GameObject resolved)
		{
			string[] parts = path.Split('.');
			for (int p = 0; p < parts.Length - 1; p++)
			{
				MemberInfo inner = Member(target.GetType(), parts[p]);
				target = GetMember(target, inner);
			}
			string name = parts[parts.Length - 1];
			MemberInfo m = Member(target.GetType(), name);
			if (m == null) throw new InvalidDataException("Resources: " + target.GetType().Name + " has no member " + name);
			Type type = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
			Type element = type.IsArray ? type.GetElementType() : type;
			object value;
			if (resolved != null) value = typeof(Component).IsAssignableFrom(element) ? (object)resolved.GetComponent(element) : (element == typeof(Transform) ? (object)resolved.transform : resolved);
			else if (text.StartsWith("@") && !text.StartsWith("@res:") && typeof(Object).IsAssignableFrom(element) && references != null)
			{
				references.Add(new KeyValuePair<object, string[]>(target, new string[] { name, text.Substring(1) }));
				return;
			}
			else value = ParseValue(element, text);
			if (type.IsArray)
			{
				Array old = seen != null && seen.Contains(path) ? (Array)GetMember(target, m) : Array.CreateInstance(element, 0);
				Array grown = Array.CreateInstance(element, old.Length + 1);
				Array.Copy(old, grown, old.Length);
				grown.SetValue(value, old.Length);
				value = grown;
			}
			if (seen != null) seen.Add(path);
			if (m is FieldInfo) ((FieldInfo)m).SetValue(target, value); else ((PropertyInfo)m).SetValue(target, value, null);
		}

		static MemberInfo Member(Type t, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type s = t; s != null; s = s.BaseType)
			{
				FieldInfo f = s.GetField(name, flags | BindingFlags.DeclaredOnly);
				if (f != null) return f;
				PropertyInfo p = s.GetProperty(name, flags | BindingFlags.DeclaredOnly);
				if (p != null && p.CanWrite) return p;
			}
			return null;
		}
		static object GetMember(object target, MemberInfo m) { return m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target, null); }

		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		internal static object ParseValue(Type type, string text)
		{
			string[] n = text.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (type == typeof(string)) return text.Replace("\\n", "\n");
			if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(float)) return F(text);
			if (type == typeof(bool)) return bool.Parse(text);
			if (type.IsEnum) return Enum.Parse(type, text);
			if (type == typeof(Vector2)) return new Vector2(F(n[0]), F(n[1]));
			if (type == typeof(Vector3)) return new Vector3(F(n[0]), F(n[1]), F(n[2]));
			if (type == typeof(Color)) return new Color(F(n[0]), F(n[1]), F(n[2]), n.Length > 3 ? F(n[3]) : 1f);
			if (type == typeof(Rect)) return new Rect(F(n[0]), F(n[1]), F(n[2]), F(n[3]));
			if (type == typeof(RectOffset)) return new RectOffset(int.Parse(n[0]), int.Parse(n[1]), int.Parse(n[2]), int.Parse(n[3]));
			if (type == typeof(Shader)) return Shader.Find(text);
			if (text.StartsWith("@res:")) return Load(text.Substring(5));
			throw new InvalidDataException("Resources: cannot read a " + type.Name + " from '" + text + "'");
		}
	}
}

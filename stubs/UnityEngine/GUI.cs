// Stand-in for Unity's immediate-mode GUI. Each frame runs OnGUI for the Layout, input and Repaint
// events; every control drawn in the Repaint pass is recorded with its kind, text, style, rect on
// the 800x450 canvas (after GUI.matrix) and enabled state, so the host can show and click it. A
// click is a real MouseDown/MouseUp at a point, so GUI.enabled, GUI.matrix and draw order decide.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Only some of Unity's event types exist here, and MouseMove, DragUpdated and DragPerform are
	/// among those missing; the values that are kept match Unity's numbers.
	/// </summary>
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12, Ignore = 11 }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class Event
	{
		internal static Event s_current = new Event();
		public EventType type = EventType.Repaint;
		public Vector2 mousePosition;
		public Vector2 delta;
		/// <summary>
		/// This is never null: outside an OnGUI pass it returns a fresh event of type Repaint. In
		/// Unity, Event.current is null outside GUI event handling.
		/// </summary>
		public static Event current { get { return s_current; } }
		public void Use() { type = EventType.Used; }
	}

	public class GUIContent
	{
		public string text = string.Empty;
		public string tooltip = string.Empty;
		public Texture image;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public float fixedWidth, fixedHeight;
		public static GUIStyle none { get { return new GUIStyle(); } }
		public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }

		float CharWidth { get { return (fontSize > 0 ? fontSize : 12) * 0.6f; } }
		float lineHeight { get { return Mathf.Round((fontSize > 0 ? fontSize : 12) * 1.25f); } }

		// Text metrics are estimated from the font size: there is no font renderer.
		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = (content.text ?? string.Empty).Split('\n');
			int longest = 0;
			foreach (string l in lines) longest = Math.Max(longest, l.Length);
			float w = fixedWidth > 0 ? fixedWidth : longest * CharWidth + padding.horizontal;
			float h = fixedHeight > 0 ? fixedHeight : lines.Length * lineHeight + padding.vertical;
			if (content.image != null) { w += content.image.width; h = Mathf.Max(h, content.image.height + padding.vertical); }
			return new Vector2(w, h);
		}
		public float CalcHeight(GUIContent content, float width)
		{
			if (fixedHeight > 0) return fixedHeight;
			float inner = Mathf.Max(1f, width - padding.horizontal);
			int perLine = Math.Max(1, (int)(inner / CharWidth));
			int lines = 0;
			foreach (string l in (content.text ?? string.Empty).Split('\n'))
				lines += wordWrap ? Math.Max(1, (l.Length + perLine - 1) / perLine) : 1;
			return lines * lineHeight + padding.vertical;
		}
		public void CalcMinMaxWidth(GUIContent content, out float minWidth, out float maxWidth)
		{
			maxWidth = CalcSize(content).x;
			minWidth = wordWrap ? Mathf.Min(maxWidth, CharWidth * 4 + padding.horizontal) : maxWidth;
		}
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle box = Named("box"), button = Named("button"), label = Named("label"), textField = Named("textfield"), textArea = Named("textarea"),
			toggle = Named("toggle"), window = Named("window"), horizontalSlider = Named("horizontalslider"), horizontalSliderThumb = Named("horizontalsliderthumb"),
			verticalSlider = Named("verticalslider"), verticalSliderThumb = Named("verticalsliderthumb"), horizontalScrollbar = Named("horizontalscrollbar"),
			verticalScrollbar = Named("verticalscrollbar"), scrollView = Named("scrollview");
		public GUIStyle[] customStyles = new GUIStyle[0];
		static GUIStyle Named(string n) { GUIStyle s = new GUIStyle(); s.name = n; return s; }

		IEnumerable<GUIStyle> All()
		{
			foreach (GUIStyle s in new GUIStyle[] { box, button, label, textField, textArea, toggle, window, horizontalSlider, horizontalSliderThumb,
				verticalSlider, verticalSliderThumb, horizontalScrollbar, verticalScrollbar, scrollView }) yield return s;
			foreach (GUIStyle s in customStyles) yield return s;
		}
		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in All()) if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			return null;
		}
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s = FindStyle(styleName);
			if (s != null) return s;
			Debug.LogWarning("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return GUIStyle.none;
		}
	}

	/// <summary>A control drawn in the last frame's Repaint pass, as the host shows it.</summary>
	public class GUIControl
	{
		public string Kind;
		public string Text;
		public string Tooltip;
		public string Style;
		/// <summary>On the 800x450 canvas, after GUI.matrix and scroll views.</summary>
		public Rect Rect;
		public bool Enabled;
		/// <summary>For a toggle: whether it is on.</summary>
		public bool Checked;
		/// <summary>Outside the scroll view that holds it, so it cannot be clicked.</summary>
		public bool Clipped;
		public bool Clickable { get { return Enabled && !Clipped && (Kind == "Button" || Kind == "Toggle" || Kind == "TextField" || Kind == "Slider"); } }
		public override string ToString()
		{
			return Kind + (Kind == "Toggle" ? (Checked ? " [x]" : " [ ]") : "") + (Text != null ? " \"" + Text.Replace("\n", "\\n") + "\"" : "") + (Style != null ? " [" + Style + "]" : "") + " " + Rect
				+ (Enabled ? "" : " (disabled)") + (Clipped ? " (hidden)" : "") + (!string.IsNullOrEmpty(Tooltip) ? " tooltip=\"" + Tooltip.Replace("\n", "\\n") + "\"" : "");
		}
	}

	public static class GUI
	{
		static GUISkin s_skin, s_defaultSkin;
		static string s_tooltip = string.Empty;
		static List<Rect> s_clips = new List<Rect>();
		static List<Vector2> s_offsets = new List<Vector2>();
		static Dictionary<MonoBehaviour, int> s_depths = new Dictionary<MonoBehaviour, int>();
		static List<GUIControl> s_recording = new List<GUIControl>();
		static Rect? s_hot;
		static Vector2? s_click;
		static float s_wheel;
		static Dictionary<Rect, string> s_typed = new Dictionary<Rect, string>();

		public static Color color = Color.white;
		public static bool enabled = true;
		public static bool changed;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;
		public static string tooltip { get { return s_tooltip; } set { s_tooltip = value ?? string.Empty; } }
		public static GUISkin skin
		{
			get
			{
				if (s_skin != null) return s_skin;
				if (s_defaultSkin == null) { s_defaultSkin = ScriptableObject.CreateInstance<GUISkin>(); s_defaultSkin.name = "Default"; }
				return s_defaultSkin;
			}
			set { s_skin = value; }
		}

		/// <summary>The controls of the last frame's Repaint pass, in draw order.</summary>
		public static List<GUIControl> Controls = new List<GUIControl>();

		// ---- host side

		/// <summary>Clicks at a point on the 800x450 canvas in the next frame.</summary>
		public static void Click(Vector2 canvasPoint)
		{
			Vector2 screen = CanvasToScreen(canvasPoint);
			s_click = screen;
			Input.MoveMouse(new Vector3(screen.x, Screen.height - screen.y, 0));
		}
		/// <summary>Moves the mouse over a point of the canvas.</summary>
		public static void Hover(Vector2 canvasPoint)
		{
			Vector2 screen = CanvasToScreen(canvasPoint);
			Input.MoveMouse(new Vector3(screen.x, Screen.height - screen.y, 0));
		}
		/// <summary>Turns the mouse wheel over a point of the canvas in the next frame, lines down (negative: up).</summary>
		public static void Scroll(Vector2 canvasPoint, float lines)
		{
			Hover(canvasPoint);
			s_wheel = lines;
		}
		/// <summary>Replaces the text of the text field (or the value of the slider) at that canvas rect in the next frame.</summary>
		public static void Type(Rect canvasRect, string text) { s_typed[canvasRect] = text; }
		static Vector2 CanvasToScreen(Vector2 p) { return new Vector2(p.x * Screen.width / 800f, p.y * Screen.height / 450f); }
		static Rect ScreenToCanvas(Rect r)
		{
			float sx = 800f / Screen.width, sy = 450f / Screen.height;
			return new Rect(r.x * sx, r.y * sy, r.width * sx, r.height * sy);
		}

		// ---- the passes

		internal static void RunOnGUI(List<MonoBehaviour> behaviours)
		{
			List<MonoBehaviour> withGUI = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in behaviours) if (Engine.FindMethod(mb.GetType(), "OnGUI") != null) withGUI.Add(mb);
			List<MonoBehaviour> back = new List<MonoBehaviour>(withGUI);
			// stable sort: deeper scripts are drawn first and get events last
			List<KeyValuePair<int, MonoBehaviour>> order = new List<KeyValuePair<int, MonoBehaviour>>();
			for (int i = 0; i < back.Count; i++) order.Add(new KeyValuePair<int, MonoBehaviour>(i, back[i]));
			order.Sort(delegate(KeyValuePair<int, MonoBehaviour> a, KeyValuePair<int, MonoBehaviour> b)
			{
				int c = DepthOf(b.Value).CompareTo(DepthOf(a.Value));
				return c != 0 ? c : a.Key.CompareTo(b.Key);
			});
			back.Clear();
			foreach (KeyValuePair<int, MonoBehaviour> p in order) back.Add(p.Value);
			List<MonoBehaviour> front = new List<MonoBehaviour>(back);
			front.Reverse();

			Vector3 m = Input.mousePosition;
			Vector2 mouse = new Vector2(m.x, Screen.height - m.y);
			Pass(back, EventType.Layout, mouse, true);
			if (s_click.HasValue)
			{
				Vector2 click = s_click.Value;
				s_click = null;
				s_hot = null;
				Pass(front, EventType.MouseDown, click, false);
				Pass(front, EventType.MouseUp, click, false);
				s_hot = null;
			}
			if (s_wheel != 0)
			{
				Pass(front, EventType.ScrollWheel, mouse, false);
				s_wheel = 0;
			}
			if (s_typed.Count > 0)
			{
				Pass(front, EventType.KeyDown, mouse, false);
				s_typed.Clear();
			}
			s_recording = new List<GUIControl>();
			Pass(back, EventType.Repaint, mouse, false);
			Controls = s_recording;
		}

		static int DepthOf(MonoBehaviour mb) { int d; return s_depths.TryGetValue(mb, out d) ? d : 0; }

		static void Pass(List<MonoBehaviour> scripts, EventType type, Vector2 mouse, bool layout)
		{
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.m_destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
				if (layout && !mb.useGUILayout) continue;
				Event e = new Event();
				e.type = type;
				e.mousePosition = mouse;
				e.delta = new Vector2(0, s_wheel);
				Event.s_current = e;
				s_skin = null; color = Color.white;
				enabled = true; changed = false; matrix = Matrix4x4.identity; s_tooltip = string.Empty;
				s_clips.Clear(); s_offsets.Clear();
				depth = DepthOf(mb);
				Engine.Call(mb, "OnGUI");
				s_depths[mb] = depth;
			}
			Event.s_current = new Event();
		}

		// ---- geometry

		internal static Vector2 ToScreen(Vector2 p)
		{
			Vector2 off = s_offsets.Count > 0 ? s_offsets[s_offsets.Count - 1] : Vector2.zero;
			return matrix.MultiplyPoint(new Vector3(p.x + off.x, p.y + off.y, 0));
		}
		internal static Vector2 FromScreen(Vector2 p)
		{
			Vector2 off = s_offsets.Count > 0 ? s_offsets[s_offsets.Count - 1] : Vector2.zero;
			Vector3 g = matrix.inverse.MultiplyPoint(new Vector3(p.x, p.y, 0));
			return new Vector2(g.x - off.x, g.y - off.y);
		}
		static Rect ScreenRect(Rect r)
		{
			Vector2 a = ToScreen(new Vector2(r.xMin, r.yMin)), b = ToScreen(new Vector2(r.xMax, r.yMax));
			return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
		}
		static bool Visible(Rect screenRect)
		{
			if (s_clips.Count == 0) return true;
			Rect c = s_clips[s_clips.Count - 1];
			Vector2 centre = screenRect.center;
			return c.Contains(centre);
		}
		static bool MouseIn(Rect r)
		{
			Vector2 p = Event.current.mousePosition;
			Rect s = ScreenRect(r);
			return s.Contains(p) && Visible(new Rect(p.x, p.y, 0, 0));
		}

		static void Record(string kind, Rect r, string text, string tooltipText, GUIStyle style)
		{
			if (!string.IsNullOrEmpty(tooltipText) && MouseIn(r)) s_tooltip = tooltipText;
			if (Event.current.type != EventType.Repaint) return;
			GUIControl c = new GUIControl();
			c.Kind = kind;
			c.Text = text;
			c.Tooltip = tooltipText;
			c.Style = style != null && !string.IsNullOrEmpty(style.name) ? style.name : null;
			Rect s = ScreenRect(r);
			c.Rect = ScreenToCanvas(s);
			c.Enabled = enabled;
			// A control counts as clipped only when its centre falls outside the innermost scroll
			// view's clip rect, and it is still recorded whole. Unity instead cuts the drawing off
			// at the scroll view's edge.
			c.Clipped = !Visible(s);
			s_recording.Add(c);
		}

		// true in MouseUp for the control that took the MouseDown
		static bool Clicked(Rect r)
		{
			Event e = Event.current;
			if (!enabled || e.type == EventType.Used) return false;
			if (e.type == EventType.MouseDown && MouseIn(r)) { s_hot = ScreenRect(r); e.Use(); return false; }
			if (e.type == EventType.MouseUp && s_hot.HasValue && s_hot.Value == ScreenRect(r) && MouseIn(r)) { s_hot = null; e.Use(); return true; }
			return false;
		}

		static string Typed(Rect r)
		{
			if (Event.current.type != EventType.KeyDown || !enabled) return null;
			Rect key = ScreenToCanvas(ScreenRect(r));
			foreach (KeyValuePair<Rect, string> p in s_typed)
				if (Mathf.Abs(p.Key.x - key.x) < 0.5f && Mathf.Abs(p.Key.y - key.y) < 0.5f && Mathf.Abs(p.Key.width - key.width) < 0.5f)
				{
					s_typed.Remove(p.Key);
					return p.Value;
				}
			return null;
		}

		// ---- controls

		public static void Label(Rect r, string text, GUIStyle style) { Label(r, new GUIContent(text), style); }
		public static void Label(Rect r, GUIContent content, GUIStyle style) { Record("Label", r, Text(content), content.tooltip, style); }

		public static void Box(Rect r, string text) { Box(r, new GUIContent(text), skin.box); }
		public static void Box(Rect r, string text, GUIStyle style) { Box(r, new GUIContent(text), style); }
		public static void Box(Rect r, GUIContent content, GUIStyle style) { Record("Box", r, Text(content), content.tooltip, style); }

		public static bool Button(Rect r, string text) { return Button(r, new GUIContent(text), skin.button); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, new GUIContent(text), style); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style)
		{
			Record("Button", r, Text(content), content.tooltip, style);
			return Clicked(r);
		}

		public static bool Toggle(Rect r, bool value, string text) { return Toggle(r, value, new GUIContent(text), skin.toggle); }
		public static bool Toggle(Rect r, bool value, GUIContent content, GUIStyle style)
		{
			Record("Toggle", r, Text(content), content.tooltip, style);
			if (Event.current.type == EventType.Repaint) s_recording[s_recording.Count - 1].Checked = value;
			if (Clicked(r)) { changed = true; return !value; }
			return value;
		}

		public static string TextField(Rect r, string text) { return TextField(r, text, -1, skin.textField); }
		/// <summary>
		/// There is no keyboard focus and no per-key editing, unlike Unity, which edits the focused
		/// field one key at a time. The whole text is replaced only in a KeyDown pass, and only
		/// when a rect given to the host's Type matches this field's canvas rect to within half a
		/// unit on x, y and width. A replacement is cut to maxLength when maxLength is zero or
		/// more.
		/// </summary>
		public static string TextField(Rect r, string text, int maxLength, GUIStyle style)
		{
			Record("TextField", r, text, null, style);
			string typed = Typed(r);
			if (typed == null) return text;
			if (maxLength >= 0 && typed.Length > maxLength) typed = typed.Substring(0, maxLength);
			if (typed != text) changed = true;
			return typed;
		}

		public static float HorizontalSlider(Rect r, float value, float leftValue, float rightValue)
		{
			return HorizontalSlider(r, value, leftValue, rightValue, skin.horizontalSlider, skin.horizontalSliderThumb);
		}
		/// <summary>
		/// Unlike Unity, MouseDrag is never handled, so the thumb cannot be dragged, and the thumb
		/// style is ignored. Only a MouseDown moves the value, straight to the clicked point. For
		/// example, with r.x 100, width 200 and a range of 0 to 10, a click at local x 150 gives 0
		/// + 50/200*10 = 2.5.
		/// </summary>
		public static float HorizontalSlider(Rect r, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Record("Slider", r, value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), null, slider);
			Event e = Event.current;
			if (enabled && e.type == EventType.MouseDown && MouseIn(r))
			{
				Vector2 p = FromScreen(e.mousePosition);
				e.Use();
				changed = true;
				return Mathf.Clamp(leftValue + (p.x - r.x) / r.width * (rightValue - leftValue), Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
			}
			string typed = Typed(r);
			float v;
			if (typed != null && float.TryParse(typed, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
			{
				changed = true;
				return Mathf.Clamp(v, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
			}
			return value;
		}

		public static void DrawTexture(Rect r, Texture image) { DrawTexture(r, image, ScaleMode.StretchToFill, true); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode) { DrawTexture(r, image, scaleMode, true); }
		/// <summary>
		/// Nothing is drawn, and scaleMode and alphaBlend are ignored, where Unity uses both when
		/// drawing. Only the texture name is recorded.
		/// </summary>
		public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			if (image == null) { Debug.LogError("DrawTexture: texture is null"); return; }
			Record("Texture", r, image.name, null, null);
		}
		public static void DrawTextureWithTexCoords(Rect r, Texture image, Rect texCoords)
		{
			if (image == null) { Debug.LogError("DrawTexture: texture is null"); return; }
			Record("Texture", r, image.name + " " + texCoords, null, null);
		}

		/// <summary>
		/// No scrollbars are drawn or recorded, so unlike Unity the view cannot be scrolled by
		/// dragging them. Only the mouse wheel moves it, and only vertically, by 20 units per wheel
		/// line, so a delta of 3 moves it 60.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Record("ScrollView", position, null, null, null);
			Event e = Event.current;
			if (e.type == EventType.ScrollWheel && MouseIn(position)) { scrollPosition.y += e.delta.y * 20f; e.Use(); }
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Mathf.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Mathf.Max(0, viewRect.height - position.height));
			Rect clip = ScreenRect(position);
			if (s_clips.Count > 0) clip = Intersect(clip, s_clips[s_clips.Count - 1]);
			Vector2 off = s_offsets.Count > 0 ? s_offsets[s_offsets.Count - 1] : Vector2.zero;
			s_clips.Add(clip);
			s_offsets.Add(new Vector2(off.x + position.x - viewRect.x - scrollPosition.x, off.y + position.y - viewRect.y - scrollPosition.y));
			return scrollPosition;
		}
		public static void EndScrollView()
		{
			if (s_clips.Count > 0) { s_clips.RemoveAt(s_clips.Count - 1); s_offsets.RemoveAt(s_offsets.Count - 1); }
		}
		static Rect Intersect(Rect a, Rect b)
		{
			return Rect.MinMaxRect(Mathf.Max(a.xMin, b.xMin), Mathf.Max(a.yMin, b.yMin), Mathf.Min(a.xMax, b.xMax), Mathf.Min(a.yMax, b.yMax));
		}

		static string Text(GUIContent c)
		{
			if (!string.IsNullOrEmpty(c.text)) return c.text;
			return c.image != null ? "<" + c.image.name + ">" : string.Empty;
		}
	}
}

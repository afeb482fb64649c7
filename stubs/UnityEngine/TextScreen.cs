// Part of the Unity stand-in: the text screen and typed input that take the place of the player's
// window. After each command it prints the scene, the clock, new log lines and the controls drawn
// in the last frame, one a line, in draw order. Commands, one a line:
//   click TEXT        the enabled button or toggle showing TEXT; "click LABEL TEXT" the one showing
//                     TEXT nearest the control showing LABEL; else a click on the image or label
//                     showing TEXT (whatever lies under it takes the click). \n in TEXT is a line break
//                     "click TEXT #N" (or "click #N" for controls without text) the Nth showing TEXT
//   type LABEL TEXT   the text field (or slider) drawn after the label or box LABEL
//   hover TEXT        moves the mouse over the control showing TEXT (for tooltips)
//   scroll LINES      turns the mouse wheel over the topmost list (negative: up)
//   key NAME          press and release a KeyCode;  hold NAME / release NAME
//   wait SECONDS      run frames;  screen;  quit
//   send OBJECT METHOD [ARG]   SendMessage to a scene object, standing in for engine events
//                     (an ARG naming a scene object passes it, or its component, e.g. its Collider)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class TextScreen
	{
		/// <summary>Seconds of frames run after each command.</summary>
		public static float SettleTime = 0.25f;
		static int s_logShown;

		public static void Run(TextReader input, TextWriter output)
		{
			Print(output);
			string line;
			while ((line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				output.WriteLine("> " + line);
				string error;
				bool go = Execute(line, out error);
				if (!go) break;
				if (error != null) output.WriteLine("?? " + error);
				Print(output);
			}
		}

		public static void Print(TextWriter output)
		{
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "== {0} ==  t={1:0.00}s", Application.loadedLevelName, Time.realtimeSinceStartup));
			for (; s_logShown < Engine.Log.Count; s_logShown++) output.WriteLine("log: " + Engine.Log[s_logShown]);
			foreach (GUIControl c in GUI.Controls)
			{
				if (c.Kind == "Label" && string.IsNullOrEmpty(c.Text) && string.IsNullOrEmpty(c.Tooltip)) continue;
				output.WriteLine("  " + c);
			}
			if (GUI.tooltip.Length > 0) output.WriteLine("  tooltip: " + GUI.tooltip);
		}

		public static GUIControl Find(string text, bool clickable)
		{
			foreach (GUIControl c in GUI.Controls)
				if (c.Text == text && (!clickable || (c.Clickable && (c.Kind == "Button" || c.Kind == "Toggle")))) return c;
			return null;
		}

		/// <summary>The enabled button or toggle showing text, or for "LABEL TEXT" the one showing TEXT nearest the control showing LABEL.</summary>
		public static GUIControl FindButton(string text)
		{
			GUIControl found = Find(text, true);
			for (int sp = text.LastIndexOf(' '); found == null && sp > 0; sp = text.LastIndexOf(' ', sp - 1))
			{
				GUIControl label = Find(text.Substring(0, sp), false);
				if (label == null) continue;
				string wanted = text.Substring(sp + 1);
				float best = float.MaxValue;
				foreach (GUIControl c in GUI.Controls)
				{
					if (c.Text != wanted || !c.Clickable || (c.Kind != "Button" && c.Kind != "Toggle")) continue;
					float d = (c.Rect.center - label.Rect.center).sqrMagnitude;
					if (d < best) { best = d; found = c; }
				}
			}
			return found;
		}

		/// <summary>For "TEXT #N" (or "#N" for controls without text), the Nth enabled button or toggle showing TEXT.</summary>
		static GUIControl FindNth(string text)
		{
			int hash = text.LastIndexOf('#'), n;
			if (hash < 0 || !int.TryParse(text.Substring(hash + 1), NumberStyles.None, CultureInfo.InvariantCulture, out n)) return null;
			string wanted = text.Substring(0, hash).TrimEnd();
			foreach (GUIControl c in GUI.Controls)
				if (c.Text == wanted && c.Clickable && (c.Kind == "Button" || c.Kind == "Toggle") && --n == 0) return c;
			return null;
		}

		/// <summary>Runs one command; false for quit. error tells why a command could not be done.</summary>
		public static bool Execute(string line, out string error)
		{
			error = null;
			string cmd = line, rest = string.Empty;
			int sp = line.IndexOf(' ');
			if (sp > 0) { cmd = line.Substring(0, sp); rest = line.Substring(sp + 1).Trim().Replace("\\n", "\n"); }
			switch (cmd.ToLowerInvariant())
			{
				case "quit":
					return false;
				case "screen":
					return true;
				case "wait":
					float seconds;
					if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) { error = "wait SECONDS"; break; }
					Engine.Run(seconds);
					return true;
				case "click":
				{
					GUIControl c = FindNth(rest);
					if (c == null) c = FindButton(rest);
					if (c == null) { c = Find(rest, false); if (c != null && (c.Kind == "Button" || c.Kind == "Toggle")) c = null; }
					if (c == null) { error = "no enabled button or toggle \"" + rest + "\""; break; }
					GUI.Click(c.Rect.center);
					break;
				}
				case "hover":
				{
					GUIControl c = Find(rest, false);
					if (c == null) { error = "nothing shows \"" + rest + "\""; break; }
					GUI.Hover(c.Rect.center);
					break;
				}
				case "scroll":
				{
					float lines;
					GUIControl view = GUI.Controls.FindLast(delegate(GUIControl c) { return c.Kind == "ScrollView" && c.Enabled; });
					if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out lines)) { error = "scroll LINES"; break; }
					if (view == null) { error = "no list to scroll"; break; }
					GUI.Scroll(view.Rect.center, lines);
					break;
				}
				case "type":
				{
					GUIControl field = null;
					string text = null;
					List<GUIControl> controls = GUI.Controls;
					for (int i = 0; i < controls.Count && field == null; i++)
					{
						string t = controls[i].Text;
						if (string.IsNullOrEmpty(t) || controls[i].Kind == "TextField" || !(rest == t || rest.StartsWith(t + " "))) continue;
						for (int j = i + 1; j < controls.Count; j++)
							if (controls[j].Kind == "TextField" || controls[j].Kind == "Slider")
							{
								field = controls[j];
								text = rest.Length > t.Length ? rest.Substring(t.Length + 1) : string.Empty;
								break;
							}
					}
					if (field == null) { error = "no text field after \"" + rest + "\""; break; }
					if (!field.Enabled) { error = "the field is disabled"; break; }
					GUI.Type(field.Rect, text);
					break;
				}
				case "key":
				case "hold":
				case "release":
				{
					KeyCode key;
					if (!TryKey(rest, out key)) { error = "unknown key \"" + rest + "\""; break; }
					if (cmd == "key") Input.Press(key); else if (cmd == "hold") Input.Hold(key); else Input.Release(key);
					break;
				}
				case "send":
				{
					string[] parts = rest.Split(new char[] { ' ' }, 3);
					if (parts.Length < 2) { error = "send OBJECT METHOD [ARG]"; break; }
					// object names may hold spaces: the method is the word after the longest name that exists
					string[] words = rest.Split(' ');
					bool sent = false;
					for (int n = words.Length - 1; n >= 1 && !sent; n--)
					{
						string obj = string.Join(" ", words, 0, n);
						if (GameObject.Find(obj) == null) continue;
						string arg = n + 1 < words.Length ? string.Join(" ", words, n + 1, words.Length - n - 1) : null;
						sent = Engine.Send(obj, words[n], arg);
						if (!sent) error = obj + " has no receiver for " + words[n];
						else break;
					}
					if (!sent && error == null) error = "no object for \"" + rest + "\"";
					break;
				}
				default:
					error = "unknown command \"" + cmd + "\"";
					break;
			}
			Engine.Run(SettleTime);
			return true;
		}

		public static bool TryKey(string name, out KeyCode key)
		{
			return Enum.TryParse(name, true, out key) && Enum.IsDefined(typeof(KeyCode), key);
		}
	}
}

// Stand-in for Unity's Input: keys and the mouse are driven by the host, one queued change a frame,
// so a key pressed and released is held in one frame and shows GetKeyUp in the next.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadEnter = 271,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, RightCommand = 310, LeftCommand = 311,
		Mouse0 = 323, Mouse1, Mouse2
	}


	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_down = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_up = new HashSet<KeyCode>();
		static Queue<Action> s_queue = new Queue<Action>();
		static Vector3 s_mouse = new Vector3(-1000, -1000, 0);

		public static Vector3 mousePosition { get { return s_mouse; } }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new IndexOutOfRangeException("no touch " + index); }

		public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
		public static bool GetMouseButton(int button) { return s_held.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return s_down.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return s_up.Contains(KeyCode.Mouse0 + button); }

		// ---- host side

		/// <summary>Presses the key in the next frame (held until Release).</summary>
		public static void Hold(KeyCode key) { s_queue.Enqueue(delegate { if (s_held.Add(key)) s_down.Add(key); }); }
		/// <summary>Releases the key in the next frame.</summary>
		public static void Release(KeyCode key) { s_queue.Enqueue(delegate { if (s_held.Remove(key)) s_up.Add(key); }); }
		/// <summary>Presses the key in one frame and releases it in the next.</summary>
		public static void Press(KeyCode key) { Hold(key); Release(key); }
		/// <summary>Moves the mouse, in screen pixels with the origin at the bottom left.</summary>
		public static void MoveMouse(Vector3 position) { s_queue.Enqueue(delegate { s_mouse = position; }); }
		public static bool HasQueued { get { return s_queue.Count > 0; } }

		internal static void BeginFrame()
		{
			if (s_queue.Count > 0) s_queue.Dequeue()();
			// a mouse move applies together with the change after it
			while (s_queue.Count > 0 && s_down.Count == 0 && s_up.Count == 0) s_queue.Dequeue()();
		}
		internal static void EndFrame() { s_down.Clear(); s_up.Clear(); }
		public static void ResetAll() { s_held.Clear(); s_down.Clear(); s_up.Clear(); s_queue.Clear(); s_mouse = new Vector3(-1000, -1000, 0); }
	}
}

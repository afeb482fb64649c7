// Stand-in for Unity's static services: Time (a simulated clock), Application (levels through the
// host), Debug, Random (seeded, so runs repeat), Screen, QualitySettings, RenderSettings and
// AudioListener.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static bool s_inFixed;
		internal static float s_levelLoadTime;
		static float s_time, s_deltaTime, s_realtime;
		static int s_frameCount;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333333f;
		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_inFixed ? fixedDeltaTime * timeScale : s_deltaTime; } }
		public static float realtimeSinceStartup { get { return s_realtime; } }
		public static float timeSinceLevelLoad { get { return s_time - s_levelLoadTime; } }
		public static int frameCount { get { return s_frameCount; } }
		internal static void Advance(float step)
		{
			// realtimeSinceStartup grows by each frame's simulated step, without timeScale or the
			// maximumDeltaTime clamp, rather than by the wall-clock time Unity reports.
			s_realtime += step;
			s_deltaTime = Mathf.Min(step, maximumDeltaTime) * timeScale;
			s_time += s_deltaTime;
			s_frameCount++;
		}
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback s_logCallback;
		internal static string s_loadedLevelName = string.Empty;
		internal static int s_loadedLevel = -1;
		/// <summary>Follows the setting UNITY_IS_EDITOR (1 or true).</summary>
		public static bool isEditor
		{
			get { string v = Environment.GetEnvironmentVariable("UNITY_IS_EDITOR"); return v == "1" || v == "true"; }
		}
		public static int loadedLevel { get { return s_loadedLevel; } }
		public static string loadedLevelName { get { return s_loadedLevelName; } }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static void LoadLevel(int index) { Engine.RequestLevel(Engine.LevelNames[index]); }
		public static bool CanStreamedLevelBeLoaded(string levelName) { return Engine.LevelNames.Contains(levelName); }
		public static float GetStreamProgressForLevel(string levelName) { return 1f; }
		public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }
		/// <summary>There is no browser: the URL is logged.</summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Debug
	{
		static void Write(object message, LogType type, string stack)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.Log.Add(type + ": " + text);
			if (type == LogType.Error || type == LogType.Exception) Console.Error.WriteLine(type + ": " + text + (stack != null ? "\n" + stack : ""));
			if (Application.s_logCallback != null) Application.s_logCallback(text, stack ?? string.Empty, type);
		}
		public static void Log(object message) { Write(message, LogType.Log, null); }
		public static void LogWarning(object message) { Write(message, LogType.Warning, null); }
		public static void LogError(object message) { Write(message, LogType.Error, null); }
		public static void LogException(Exception e) { Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace); }
	}

	public static class Random
	{
		static System.Random s_random = new System.Random(0);
		public static float value { get { return (float)s_random.NextDouble(); } }
		/// <summary>
		/// The result lies in [min, max) because NextDouble never returns 1, whereas Unity's float
		/// Range can return max itself.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
				return v;
			}
		}
		public static Vector2 insideUnitCircle
		{
			get
			{
				Vector2 v;
				do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
				return v;
			}
		}
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
	}

	public static class Screen
	{
		static int s_width = 800, s_height = 450;
		static bool s_fullScreen;
		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }
		public static bool fullScreen { get { return s_fullScreen; } set { SetResolution(s_width, s_height, value); } }
		public static Resolution[] resolutions
		{
			get
			{
				// This stub returns the same four sizes at 60 Hz whatever the display, while Unity
				// lists the modes the monitor supports.
				int[,] sizes = { { 640, 360 }, { 800, 450 }, { 1280, 720 }, { 1920, 1080 } };
				Resolution[] r = new Resolution[4];
				for (int i = 0; i < 4; i++) { r[i].width = sizes[i, 0]; r[i].height = sizes[i, 1]; r[i].refreshRate = 60; }
				return r;
			}
		}
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Debug.Log("Screen.SetResolution " + width + "x" + height + (fullscreen ? " fullscreen" : ""));
			// The new size shows in width and height at once, while Unity applies a resolution
			// switch only when the current frame has finished.
			s_width = width; s_height = height; s_fullScreen = fullscreen;
		}
	}

	public static class QualitySettings
	{
		static int s_level = 5;
		public static string[] names { get { return new string[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
		public static int GetQualityLevel() { return s_level; }
		public static void SetQualityLevel(int index) { s_level = index; }
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

	public static class RenderSettings
	{
		public static bool fog;
		public static FogMode fogMode;
		public static Color fogColor;
		public static float fogDensity;
		public static float fogStartDistance;
		public static float fogEndDistance;
		static RenderSettings() { Reset(); }
		/// <summary>They belong to a scene: a level load puts back these defaults before the host builds it.</summary>
		internal static void Reset() { fog = false; fogMode = FogMode.ExponentialSquared; fogColor = Color.gray; fogDensity = 0.01f; fogStartDistance = 0f; fogEndDistance = 300f; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}

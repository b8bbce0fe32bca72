// Stand-in for the Unity engine (not rebuilt): the player loop that the host drives (Engine, not a
// Unity API), and the engine's static services that the scripts call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> Objects = new List<GameObject>();
		internal static int frameCount;
		static Stopwatch clock = Stopwatch.StartNew();
		static double d_LastFrame;

		// A new scene: no objects, game time from zero
		public static void Reset()
		{
			Objects.Clear();
			Time.timeScale = 1;
			Time.timeSinceLevelLoad = 0;
			d_LastFrame = clock.Elapsed.TotalSeconds;
		}

		// Start for new scripts, then Update, coroutines and LateUpdate, on active objects only
		public static void Frame()
		{
			frameCount++;
			double now = clock.Elapsed.TotalSeconds;
			Time.unscaledDeltaTime = (float)(now - d_LastFrame);
			d_LastFrame = now;
			Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.b_Started))
			{
				script.b_Started = true;
				script.Send("Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.b_Started))
				script.Send("Update");
			foreach (MonoBehaviour script in Scripts())
				script.StepCoroutines();
			foreach (MonoBehaviour script in Scripts().Where(s => s.b_Started))
				script.Send("LateUpdate");
		}

		// Frames for that many seconds of real time
		public static void Run(float seconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			do
			{
				Thread.Sleep(10);
				Frame();
			}
			while (watch.Elapsed.TotalSeconds < seconds);
		}

		static List<MonoBehaviour> Scripts()
		{
			return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Application
	{
		static string s_PersistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

		public static string dataPath { get; set; } = AppContext.BaseDirectory.TrimEnd('/');

		// Where the save goes; the host may set it (tests use a temporary folder)
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(s_PersistentDataPath); return s_PersistentDataPath; }
			set { s_PersistentDataPath = value; }
		}

		// A browser is the phone's: the address is logged
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

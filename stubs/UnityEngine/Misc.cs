// Stand-in for UnityEngine (Unity 4.x): Application, scenes, Resources, Time, Input, PlayerPrefs, Debug, Screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		internal static string s_levelName = "";
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get { return s_levelName; } }

		public static void LoadLevel(string name) { int i = Engine.SceneIndex(name); if (Known(i, name)) Engine.LoadLevel(i); }
		public static AsyncOperation LoadLevelAsync(int index) { return Async(index, index.ToString()); }
		public static AsyncOperation LoadLevelAsync(string name) { return Async(Engine.SceneIndex(name), name); }
		static AsyncOperation Async(int index, string label)
		{
			AsyncOperation op = new AsyncOperation { m_level = index };
			if (Known(index, label)) Engine.loads.Add(op);
			else { op.m_progress = 1f; op.m_done = true; }
			return op;
		}
		static bool Known(int index, string label)
		{
			if (index >= 0 && index < Engine.sceneNames.Count) return true;
			Debug.LogError("Level '" + label + "' couldn't be loaded because it has not been added to the build settings.");
			return false;
		}
		/// <summary>
		/// Only sets the flag that ends EngineHost.Run, unlike Unity, which closes the player.
		/// </summary>
		public static void Quit() { EngineHost.quitRequested = true; }
		/// <summary>
		/// Only logs the URL, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal int m_level;
		internal float m_progress;
		internal bool m_done;
		public bool isDone { get { return m_done; } }
		public float progress { get { return m_progress; } }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!Engine.resourceCache.TryGetValue(path, out Object asset) || asset.m_destroyed) {
				Engine.resources.TryGetValue(path, out Action<GameObject> build);
				asset = Engine.BuildAsset(path.Substring(path.LastIndexOf('/') + 1), build);
				Engine.resourceCache[path] = asset;
			}
			Type t = systemTypeInstance ?? typeof(Object);
			if (t.IsInstanceOfType(asset)) return asset;
			if (typeof(Component).IsAssignableFrom(t)) return ((GameObject)asset).GetComponent(t);
			string key = path + "|" + t.FullName;
			// For a type the asset is not, this stub makes and caches a new empty object with the
			// asset's name, unlike Unity, which returns null.
			if (!Engine.resourceCache.TryGetValue(key, out Object o) && typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) {
				o = (Object)Activator.CreateInstance(t, true);
				o.name = ((GameObject)asset).name;
				Engine.resourceCache[key] = o;
			}
			return o;
		}
	}

	public static class Time
	{
		internal static float s_time, s_dt, s_smooth, s_real;
		internal static int s_frame;
		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_dt; } }
		public static float smoothDeltaTime { get { return s_smooth * timeScale; } }
		/// <summary>
		/// Sums the frame steps given to Advance and not the wall clock, unlike Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return s_real; } }
		public static int frameCount { get { return s_frame; } }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;

		internal static void Advance(float dt)
		{
			s_frame++;
			s_dt = dt * timeScale;
			s_time += s_dt;
			s_real += dt;
			s_smooth = s_frame == 1 ? dt : s_smooth * 0.8f + dt * 0.2f;
		}
		internal static void Reset()
		{
			s_time = s_dt = s_smooth = s_real = 0f;
			s_frame = 0;
			timeScale = 1f;
		}
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Moved = 1, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static HashSet<KeyCode> s_pressed = new HashSet<KeyCode>(), s_held = new HashSet<KeyCode>();
		internal static Touch[] s_touches = new Touch[0];
		/// <summary>
		/// A key counts as held only during the frame after Press, unlike Unity, which reports it
		/// while it stays down.
		/// </summary>
		public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
		public static int touchCount { get { return s_touches.Length; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }

		internal static void Press(KeyCode k) { s_pressed.Add(k); }
		internal static void BeginFrame()
		{
			s_held = s_pressed;
			s_pressed = new HashSet<KeyCode>();
		}
		internal static void Reset()
		{
			s_pressed.Clear();
			s_held = new HashSet<KeyCode>();
			s_touches = new Touch[0];
		}
	}

	public enum TouchScreenKeyboardType { Default = 0 }

	// No on-screen keyboard: the host or a test sets text and done.
	public class TouchScreenKeyboard
	{
		public string text { get; set; }
		public bool done { get; set; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
		{
			return new TouchScreenKeyboard { text = text ?? "" };
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, KeyValuePair<char, string>> s_data;
		static string s_path;

		static Dictionary<string, KeyValuePair<char, string>> Data {
			get {
				string p = EngineHost.prefsPath;
				if (s_data == null || p != s_path) Load(p);
				return s_data;
			}
		}
		static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unesc(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 >= s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		static void Load(string path)
		{
			s_path = path;
			s_data = new Dictionary<string, KeyValuePair<char, string>>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] f = line.Split('\t');
				if (f.Length == 3 && f[0].Length == 1) s_data[Unesc(f[1])] = new KeyValuePair<char, string>(f[0][0], Unesc(f[2]));
			}
		}
		public static void Save()
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, KeyValuePair<char, string>> e in Data)
				b.Append(e.Value.Key).Append('\t').Append(Esc(e.Key)).Append('\t').Append(Esc(e.Value.Value)).Append('\n');
			string dir = Path.GetDirectoryName(Path.GetFullPath(s_path));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(s_path, b.ToString());
		}
		/// <summary>
		/// Every set writes the whole file at once, unlike Unity, which writes on Save or quit.
		/// </summary>
		static void Set(string key, char type, string value) { Data[key] = new KeyValuePair<char, string>(type, value); Save(); }
		static string Get(string key, char type) { return Data.TryGetValue(key, out KeyValuePair<char, string> v) && v.Key == type ? v.Value : null; }

		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static float GetFloat(string key, float defaultValue = 0f) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output, with an "[Error] " prefix for errors, unlike Unity's log.
		/// </summary>
		static void Write(string prefix, object message) { Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString())); }
		public static void Log(object message) { Write("", message); }
		public static void LogError(object message) { Write("[Error] ", message); }
		public static void LogException(Exception exception) { Write("[Error] ", exception); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, unlike Unity, which gives the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}
}

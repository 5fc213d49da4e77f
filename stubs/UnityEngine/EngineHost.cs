// Stand-in for UnityEngine (Unity 4.x): EngineHost is not Unity API; it is the player's side (scenes, prefabs, frames) for the host and tests.
using System;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
	public static class EngineHost
	{
		static string s_prefsPath;

		public static bool quitRequested;

		// PlayerPrefs file: UNITY_PREFS_FILE, else playerprefs.txt in the current directory.
		public static string prefsPath {
			get {
				if (s_prefsPath == null) {
					string env = Environment.GetEnvironmentVariable("UNITY_PREFS_FILE");
					s_prefsPath = string.IsNullOrEmpty(env) ? "playerprefs.txt" : env;
				}
				return s_prefsPath;
			}
			set { s_prefsPath = value; }
		}

		// Scene index = registration order.
		public static void RegisterScene(string name, Action build)
		{
			if (!Engine.scenes.ContainsKey(name)) Engine.sceneNames.Add(name);
			Engine.scenes[name] = build;
		}

		// The asset is built on the first Resources.Load(path) and kept; it is never updated or woken.
		public static void RegisterResource(string path, Action<GameObject> build)
		{
			Engine.resources[path] = build;
			Engine.resourceCache.Remove(path);
		}

		// Gives each null serialized Component/GameObject reference of c a blank child object named after the field.
		public static void FillPlaceholders(Component c)
		{
			bool prev = Engine.assetMode;
			Engine.assetMode = c.gameObject.m_asset;
			Engine.deferDepth++;
			try {
				Engine.Fill(c, c.gameObject, 0);
			} finally {
				Engine.deferDepth--;
				Engine.assetMode = prev;
			}
			Engine.Flush();
		}

		public static void LoadScene(string name)
		{
			Application.LoadLevel(name);
		}

		public static void Frame(float dt)
		{
			Engine.Frame(dt);
		}

		// Real-time frames at about 30 a second until Application.Quit.
		public static void Run(Action beforeFrame)
		{
			const double step = 1.0 / 30.0;
			Stopwatch sw = Stopwatch.StartNew();
			double last = -step;
			while (!quitRequested) {
				if (beforeFrame != null) beforeFrame();
				double now = sw.Elapsed.TotalSeconds;
				Frame((float)(now - last));
				last = now;
				double wait = now + step - sw.Elapsed.TotalSeconds;
				if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
			}
		}

		// Down for the next frame only.
		public static void PressKey(KeyCode k)
		{
			Input.Press(k);
		}

		public static void SetTouches(Touch[] t)
		{
			Input.s_touches = t ?? new Touch[0];
		}

		public static void Reset()
		{
			Engine.Reset();
			quitRequested = false;
		}
	}
}

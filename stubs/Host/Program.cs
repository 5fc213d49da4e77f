// The start: does the Unity player's part (starts the stand-in servers, builds the scenes, runs the frames, reads typed commands).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Servers;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		// Registers the scenes and the prefabs; tests call this after EngineHost.Reset().
		public static void Setup()
		{
			Scenes.Register();
			Prefabs.Register();
		}

		static int Main(string[] args)
		{
			bool servers = !string.Equals(Environment.GetEnvironmentVariable("SERVERS"), "off", StringComparison.OrdinalIgnoreCase);
			if (servers)
				StandInServers.Start();
			try {
				Setup();
				EngineHost.LoadScene("logo");

				ConcurrentQueue<string> queue = new ConcurrentQueue<string>();
				Thread reader = new Thread(() => {
					string line;
					while ((line = Console.In.ReadLine()) != null)
						queue.Enqueue(line);
				});
				reader.IsBackground = true;
				reader.Start();

				Commands commands = new Commands();
				Stopwatch clock = Stopwatch.StartNew();
				double holdUntil = 0;
				EngineHost.Run(() => {
					while (clock.Elapsed.TotalSeconds >= holdUntil && queue.TryDequeue(out string line)) {
						string result = commands.Execute(line);
						if (!string.IsNullOrEmpty(result))
							Console.WriteLine(result);
						if (commands.waitSeconds > 0) {
							holdUntil = clock.Elapsed.TotalSeconds + commands.waitSeconds;
							commands.waitSeconds = 0;
						}
					}
				});
			} finally {
				if (servers)
					StandInServers.Stop();
			}
			return 0;
		}
	}
}

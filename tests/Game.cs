// Test harness: boots the program from the logo scene on the stand-in servers, steps frames and types the user's commands.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Host;
using Nettention.Proud;
using Servers;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public abstract class Game : IDisposable
	{
		static readonly TextWriter console = Console.Out;
		readonly Commands commands = new Commands();
		StringWriter log = new StringWriter();
		TextWriter sink;
		string prefs;

		static Game()
		{
			NetSettings.portOffset = 20000 + Environment.ProcessId % 20000;
		}

		public string Log
		{
			// The synchronized writer locks itself.
			get { lock (sink ?? log) return log.ToString(); }
		}

		// A fresh start of the program; keepPrefs starts the same install again (its PlayerPrefs file kept).
		protected void Boot(bool servers = true, string entry = "LIVE", bool keepPrefs = false)
		{
			StandInServers.Stop();
			Environment.SetEnvironmentVariable("ENTRY_STATUS", entry);
			if (servers)
				StandInServers.Start();
			EngineHost.Reset();
			if (!keepPrefs || prefs == null) {
				DeletePrefs();
				prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Environment.ProcessId + "-" + System.Guid.NewGuid().ToString("N") + ".txt");
			}
			EngineHost.prefsPath = prefs;
			ResetSingleton(typeof(SaveData));
			ResetSingleton(typeof(ServerData));
			Shared.serverIP = "";
			log = new StringWriter();
			Console.SetOut(sink = TextWriter.Synchronized(log));
			Program.Setup();
			EngineHost.LoadScene("logo");
		}

		protected static void ResetSingleton(Type t)
		{
			t.GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		protected void ToTitle()
		{
			Boot();
			Assert.True(Until(() => Application.loadedLevelName == "title"), "title did not load\n" + Log);
		}

		// Runs frames of 1/30 s until cond holds or gameSeconds pass.
		protected static bool Until(Func<bool> cond, float gameSeconds = 15)
		{
			for (int i = 0; i < gameSeconds * 30 && !cond(); i++) {
				EngineHost.Frame(1 / 30f);
				Thread.Sleep(2);
			}
			return cond();
		}

		protected string Do(string cmd)
		{
			string r = commands.Execute(cmd);
			Assert.False(r.StartsWith("error"), r);
			return r;
		}

		// The value of a path, as `show` prints it ("error: ..." when it cannot be reached).
		protected string Show(string path)
		{
			string r = commands.Execute("show " + path);
			return r.StartsWith(path + " = ") ? r.Substring(path.Length + 3) : r;
		}

		// The typed steps of a login: agreement (when shown), the e-mail login button, id and password, login.
		protected void Login(string id, string pw)
		{
			if (Show("TitleCommand.panelAgreement.activeSelf") == "true") {
				Do("set TitleCommand.toggleUsingAgree.value true");
				Do("set TitleCommand.togglePersonalAgree.value true");
			}
			Do("call TitleCommand.OnBtnEvrenixLogin");
			Do("set TitleCommand.ui.loginEvrenix.id.value " + id);
			Do("set TitleCommand.ui.loginEvrenix.password01.value " + pw);
			Do("call TitleCommand.OnLogin");
		}

		// From the start to the factory's main screen, logged in; the notices are closed as a user would.
		protected void ToFactory(string id = "test@example.com", string pw = "pass1234", bool boot = true)
		{
			if (boot)
				ToTitle();
			Login(id, pw);
			Assert.True(Until(() => Show("TitleCommand.ui.stateLabel.text") == StringTable.instance.GetString("completeserver")), Log);
			if (Show("TitleCommand.ui.notice.gameObject.activeSelf") == "true")
				Do("call TitleCommand.CloseNotice");
			Do("call TitleCommand.NextAction");
			Assert.True(Until(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			Until(() => false, 0.5f);
		}

		void DeletePrefs()
		{
			if (prefs != null)
				File.Delete(prefs);
		}

		public void Dispose()
		{
			StandInServers.Stop();
			EngineHost.Reset();
			Console.SetOut(console);
			DeletePrefs();
		}
	}
}

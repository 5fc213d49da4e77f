// Test helper: a NetServer on an OS-chosen loopback port with connected NetClients, and the warnings they raise.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Nettention.Proud;

namespace Tests
{
	sealed class Loopback : IDisposable
	{
		public readonly NetServer server = new NetServer();
		public readonly NetClient[] clients;
		// Read-check warnings (bytes left unread, message too short) and exceptions from either side.
		public readonly ConcurrentQueue<string> warnings = new ConcurrentQueue<string>();

		public Loopback(int count)
		{
			server.WarningHandler = info => warnings.Enqueue("server: " + info);
			server.ExceptionHandler = (h, e) => warnings.Enqueue("server: " + e);
			server.Start(-NetSettings.portOffset);
			clients = new NetClient[count];
			for (int i = 0; i < count; i++) {
				NetClient c = clients[i] = new NetClient();
				c.WarningHandler = info => warnings.Enqueue("client: " + info);
				c.ExceptionHandler = (h, e) => warnings.Enqueue("client: " + e);
				c.Connect(new NetConnectionParam { serverIP = "127.0.0.1", serverPort = server.Port - NetSettings.portOffset });
			}
			if (!Pump(() => clients.All(c => c.GetLocalHostID() != HostID.HostID_None)))
				throw new TimeoutException("clients did not join the loopback server");
		}

		public HostID ID(int i)
		{
			return clients[i].GetLocalHostID();
		}

		// Runs the clients' frames until done() holds; false when ms pass first.
		public bool Pump(Func<bool> done, int ms = 5000)
		{
			DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
			while (!done()) {
				if (DateTime.UtcNow > end)
					return false;
				foreach (NetClient c in clients)
					c.FrameMove();
				Thread.Sleep(2);
			}
			return true;
		}

		public void Dispose()
		{
			foreach (NetClient c in clients)
				c.Disconnect();
			server.Stop();
		}
	}
}

// Stand-in for the real servers: starts the entry server and the NetServer that the contact and game servers share.
using Nettention.Proud;

namespace Servers
{
	public static class StandInServers
	{
		// The client's protocol version (EntryContact, PreContact).
		public const string ProtocolVersion = "{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}";

		static readonly object sync = new object();

		public static ServerDataFile Data { get; private set; }
		public static EntryServer Entry { get; private set; }
		// Contact and game server, on Shared.serverPort.
		public static NetServer Game { get; private set; }
		public static GameServer GameServer { get; private set; }

		// data: null for ServerData.txt beside this assembly.
		public static void Start(ServerDataFile data = null)
		{
			lock (sync) {
				if (Entry != null)
					return;
				Data = data ?? ServerDataFile.Instance;
				Nettention.Proud.Guid version = new Nettention.Proud.Guid(ProtocolVersion);
				Entry = new EntryServer(Data);
				Entry.net.protocolVersion = version;
				Game = new NetServer { protocolVersion = version };
				new ContactServer(Game, Data);
				GameServer = new GameServer(Data);
				GameServer.Start(Game);
				try {
					Entry.Start();
					Game.Start(Shared.serverPort);
				} catch {
					Stop();
					throw;
				}
			}
		}

		public static void Stop()
		{
			lock (sync) {
				Entry?.Stop();
				Game?.Stop();
				Entry = null;
				Game = null;
				GameServer = null;
			}
		}
	}
}

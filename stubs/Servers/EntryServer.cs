// Stand-in for the real entry server: answers RequestServerIP with the game server's address, or the update or maintenance notice that ENTRY_STATUS asks for.
using System;
using Nettention.Proud;

namespace Servers
{
	public class EntryServer
	{
		// The port EntryContact connects to.
		public const int Port = 4350;

		public readonly NetServer net = new NetServer();
		readonly C2E.Stub stub = new C2E.Stub();
		readonly E2C.Proxy proxy = new E2C.Proxy();
		readonly ServerDataFile data;

		public EntryServer(ServerDataFile data)
		{
			this.data = data;
			net.AttachStub(stub);
			net.AttachProxy(proxy);
			stub.RequestServerIP = OnRequestServerIP;
		}

		public void Start()
		{
			net.Start(Port);
		}

		public void Stop()
		{
			net.Stop();
		}

		// ENTRY_STATUS: LIVE (default), OLD or MAINTENANCE; read at each request.
		public static Defined.ServerStatus Status
		{
			get
			{
				switch ((Environment.GetEnvironmentVariable("ENTRY_STATUS") ?? "").Trim().ToUpperInvariant()) {
				case "OLD": return Defined.ServerStatus.OLD;
				case "MAINTENANCE": return Defined.ServerStatus.MEINTENENCE;
				default: return Defined.ServerStatus.LIVE;
				}
			}
		}

		bool OnRequestServerIP(HostID remote, RmiContext rmiContext, string version, byte market, byte lang)
		{
			Defined.ServerStatus status = Status;
			string str = "", msg = "";
			if (status == Defined.ServerStatus.LIVE) {
				str = NetSettings.host;
			} else if (status == Defined.ServerStatus.OLD) {
				str = data.Value("Entry", "updateLink");
				msg = data.Value("Entry", "updateMessage");
			} else {
				msg = data.Value("Entry", "maintenanceMessage");
			}
			proxy.UpdateServerInfo(remote, RmiContext.ReliableSend, (byte)status, str, msg);
			return true;
		}
	}
}

// Stand-in for ProudNet (Nettention.Proud): NetServer on 127.0.0.1, with P2P groups relayed by the server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	// Handlers and stubs run on one server thread, in arrival order. Client-to-client and
	// client-to-group messages are relayed without reaching the server's stubs.
	public class NetServer : RmiHost
	{
		public ClientJoinDelegate ClientJoinHandler;
		public ClientLeaveDelegate ClientLeaveHandler;
		public ErrorInfoDelegate WarningHandler;
		public ErrorInfoDelegate InformationHandler;
		public ExceptionDelegate ExceptionHandler;
		// When set, clients with another protocol version are refused.
		public Guid protocolVersion;

		readonly object sync = new object();
		readonly Dictionary<HostID, Link> clients = new Dictionary<HostID, Link>();
		readonly Dictionary<HostID, List<HostID>> groups = new Dictionary<HostID, List<HostID>>();
		int nextID = (int)HostID.HostID_Server + 1;
		TcpListener listener;
		BlockingCollection<Action> work;

		// The port really listened on (port + NetSettings.portOffset).
		public int Port { get; private set; }

		public void Start(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port + NetSettings.portOffset);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			work = new BlockingCollection<Action>();
			BlockingCollection<Action> q = work;
			new Thread(() => {
				foreach (Action a in q.GetConsumingEnumerable()) {
					try {
						a();
					} catch (Exception e) {
						OnException(HostID.HostID_None, e);
					}
				}
			}) { IsBackground = true, Name = "NetServer" }.Start();
			TcpListener lis = listener;
			new Thread(() => {
				while (true) {
					Link l;
					try {
						l = new Link(lis.AcceptTcpClient());
						l.Open();
					} catch (Exception) {
						return;
					}
					new Thread(() => Serve(l)) { IsBackground = true, Name = "NetServer client" }.Start();
				}
			}) { IsBackground = true, Name = "NetServer accept" }.Start();
		}

		public void Stop()
		{
			listener?.Stop();
			listener = null;
			lock (sync) {
				foreach (Link l in clients.Values)
					l.Close();
				clients.Clear();
				groups.Clear();
			}
			work?.CompleteAdding();
		}

		void Post(Action a)
		{
			try {
				work.Add(a);
			} catch (InvalidOperationException) {
			}
		}

		void Serve(Link l)
		{
			Message m = l.Receive(out Kind kind);
			if (m == null || kind != Kind.Hello) {
				l.Close();
				return;
			}
			m.Read(out System.Guid version);
			m.Read(out ByteArray userData);
			Post(() => Admit(l, version, userData));
			while ((m = l.Receive(out kind)) != null) {
				if (kind != Kind.Rmi || l.hostID == HostID.HostID_None)
					continue;
				m.Read(out int n);
				HostID[] dests = new HostID[Math.Clamp(n, 0, 4096)];
				for (int i = 0; i < dests.Length; i++)
					m.Read(out dests[i]);
				Route(l.hostID, dests, m.Rest());
			}
			l.Close();
			Post(() => Drop(l));
		}

		void Admit(Link l, System.Guid version, ByteArray userData)
		{
			if (protocolVersion != null && protocolVersion.value != version) {
				Message r = new Message();
				r.Write((int)ErrorType.ProtocolVersionMismatch);
				r.Write("protocol version " + version.ToString("B") + " is not " + protocolVersion);
				l.Send(Kind.Refuse, r);
				l.Close();
				return;
			}
			lock (sync)
				clients[l.hostID = (HostID)nextID++] = l;
			Message w = new Message();
			w.Write(l.hostID);
			w.Write(new ByteArray());
			l.Send(Kind.Welcome, w);
			ClientJoinHandler?.Invoke(l.hostID, userData);
		}

		void Drop(Link l)
		{
			if (l.hostID == HostID.HostID_None)
				return;
			HostID[] left;
			lock (sync) {
				if (!clients.Remove(l.hostID))
					return;
				left = groups.Where(g => g.Value.Contains(l.hostID)).Select(g => g.Key).ToArray();
			}
			foreach (HostID g in left)
				LeaveP2PGroup(l.hostID, g);
			ClientLeaveHandler?.Invoke(l.hostID);
		}

		// Delivers to clients, to group members (but not the sender) and to the server's stubs.
		bool Route(HostID from, HostID[] dests, Message msg)
		{
			List<Link> targets = new List<Link>();
			bool toServer = false, ok = true;
			lock (sync) {
				foreach (HostID d in dests) {
					if (d == HostID.HostID_Server) {
						toServer = true;
					} else if (clients.TryGetValue(d, out Link c)) {
						if (!targets.Contains(c))
							targets.Add(c);
					} else if (groups.TryGetValue(d, out List<HostID> members)) {
						foreach (HostID x in members) {
							if (x != from && clients.TryGetValue(x, out Link mc) && !targets.Contains(mc))
								targets.Add(mc);
						}
					} else {
						ok = false;
						Warn(new ErrorInfo(ErrorType.UnknownHostID, "RMI to unknown host " + (int)d, from));
					}
				}
			}
			if (toServer) {
				Message copy = new Message(msg.ToArray());
				Post(() => Dispatch(from, copy, false));
			}
			if (targets.Count > 0) {
				Message frame = new Message();
				frame.Write(from);
				frame.WriteBytes(msg);
				foreach (Link t in targets)
					ok &= t.Send(Kind.Rmi, frame);
			}
			return ok;
		}

		// Sends a message that starts with its RmiID to clients or groups; to HostID_Server it loops back.
		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			// rmiContext is ignored here too, so reliable and unreliable sends both go over each
			// client's TCP link; ProudNet sends unreliable ones over UDP.
			return remotes != null && Route(HostID.HostID_Server, remotes, msg);
		}

		void Notice(HostID to, Kind kind, HostID member, HostID group, int count)
		{
			Link l;
			lock (sync)
				clients.TryGetValue(to, out l);
			if (l == null)
				return;
			Message m = new Message();
			m.Write(member);
			m.Write(group);
			m.Write(count);
			l.Send(kind, m);
		}

		// Each member hears of every member, itself included.
		public HostID CreateP2PGroup(HostID[] members)
		{
			HostID g;
			HostID[] list;
			lock (sync) {
				g = (HostID)nextID++;
				list = members.Distinct().Where(clients.ContainsKey).ToArray();
				groups[g] = list.ToList();
			}
			foreach (HostID m in list) {
				foreach (HostID x in list)
					Notice(m, Kind.MemberJoin, x, g, list.Length);
			}
			return g;
		}

		// The member hears of every member, itself included; the others hear of the member.
		public bool JoinP2PGroup(HostID member, HostID group)
		{
			HostID[] list;
			lock (sync) {
				if (!clients.ContainsKey(member) || !groups.TryGetValue(group, out List<HostID> g) || g.Contains(member))
					return false;
				g.Add(member);
				list = g.ToArray();
			}
			foreach (HostID x in list) {
				Notice(member, Kind.MemberJoin, x, group, list.Length);
				if (x != member)
					Notice(x, Kind.MemberJoin, member, group, list.Length);
			}
			return true;
		}

		// Every member leaves it (as in LeaveP2PGroup), then the group is gone.
		public bool DestroyP2PGroup(HostID group)
		{
			HostID[] list;
			lock (sync) {
				if (!groups.TryGetValue(group, out List<HostID> g))
					return false;
				list = g.ToArray();
			}
			foreach (HostID m in list)
				LeaveP2PGroup(m, group);
			lock (sync)
				groups.Remove(group);
			return true;
		}

		// The rest hear that the member left; the member hears of everyone, itself included.
		public bool LeaveP2PGroup(HostID member, HostID group)
		{
			HostID[] list;
			lock (sync) {
				if (!groups.TryGetValue(group, out List<HostID> g) || !g.Remove(member))
					return false;
				list = g.ToArray();
			}
			foreach (HostID x in list) {
				Notice(x, Kind.MemberLeave, member, group, list.Length);
				Notice(member, Kind.MemberLeave, x, group, list.Length);
			}
			Notice(member, Kind.MemberLeave, member, group, list.Length);
			return true;
		}

		internal override void Warn(ErrorInfo info)
		{
			Post(() => WarningHandler?.Invoke(info));
		}

		internal override void Inform(ErrorInfo info)
		{
			Post(() => InformationHandler?.Invoke(info));
		}

		internal override void OnException(HostID remote, Exception e)
		{
			if (ExceptionHandler != null)
				ExceptionHandler(remote, e);
			else
				Console.Error.WriteLine("NetServer: exception in RMI from " + (int)remote + ": " + e);
		}
	}
}

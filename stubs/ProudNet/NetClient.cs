// Stand-in for ProudNet (Nettention.Proud): NetClient, connecting over TCP to NetSettings.host.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	// Callbacks and received messages are queued by the socket thread and run in FrameMove.
	public class NetClient : RmiHost, IDisposable
	{
		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		public P2PMemberJoinDelegate P2PMemberJoinHandler;
		public P2PMemberLeaveDelegate P2PMemberLeaveHandler;
		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate WarningHandler;
		public ErrorInfoDelegate InformationHandler;
		public ExceptionDelegate ExceptionHandler;

		readonly ConcurrentQueue<(Link, Action)> events = new ConcurrentQueue<(Link, Action)>();
		Link link;
		volatile Link joined;
		HostID localID = HostID.HostID_None;

		// The address the caller names is not used: the connection goes to NetSettings.host.
		public bool Connect(NetConnectionParam param)
		{
			if (link != null)
				return false;
			Link l = new Link(new TcpClient());
			link = l;
			Message hello = new Message();
			hello.Write(param.protocolVersion == null ? System.Guid.Empty : param.protocolVersion.value);
			hello.Write(param.userData);
			string host = NetSettings.host;
			int port = param.serverPort + NetSettings.portOffset;
			new Thread(() => Run(l, host, port, hello)) { IsBackground = true, Name = "NetClient" }.Start();
			return true;
		}

		void Run(Link l, string host, int port, Message hello)
		{
			try {
				l.tcp.Connect(host, port);
				l.Open();
			} catch (Exception e) {
				l.Close();
				Post(l, () => {
					link = null;
					JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.TCPConnectFailure, host + ":" + port + " " + e.Message), new ByteArray());
				});
				return;
			}
			l.Send(Kind.Hello, hello);
			bool welcomed = false;
			Message m;
			while ((m = l.Receive(out Kind kind)) != null) {
				switch (kind) {
				case Kind.Welcome: {
						m.Read(out HostID id);
						m.Read(out ByteArray reply);
						welcomed = true;
						Post(l, () => {
							l.hostID = id;
							localID = id;
							joined = l;
							JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.Ok, ""), reply);
						});
						break;
					}
				case Kind.Refuse: {
						m.Read(out int type);
						m.Read(out string comment);
						l.Close();
						Post(l, () => {
							link = null;
							JoinServerCompleteHandler?.Invoke(new ErrorInfo((ErrorType)type, comment, HostID.HostID_Server), new ByteArray());
						});
						return;
					}
				case Kind.Rmi: {
						m.Read(out HostID from);
						Message body = m.Rest();
						Post(l, () => Dispatch(from, body, from != HostID.HostID_Server));
						break;
					}
				case Kind.MemberJoin:
				case Kind.MemberLeave: {
						m.Read(out HostID member);
						m.Read(out HostID group);
						m.Read(out int count);
						if (kind == Kind.MemberJoin)
							Post(l, () => P2PMemberJoinHandler?.Invoke(member, group, count, new ByteArray()));
						else
							Post(l, () => P2PMemberLeaveHandler?.Invoke(member, group, count));
						break;
					}
				}
			}
			l.Close();
			ErrorInfo info = new ErrorInfo(ErrorType.DisconnectFromRemote, "connection closed", HostID.HostID_Server);
			Post(l, () => {
				link = null;
				joined = null;
				localID = HostID.HostID_None;
				if (welcomed)
					LeaveServerHandler?.Invoke(info);
				else
					JoinServerCompleteHandler?.Invoke(info, new ByteArray());
			});
		}

		void Post(Link l, Action a)
		{
			events.Enqueue((l, a));
		}

		// Runs what arrived since the last call; events of a dropped connection are skipped.
		public void FrameMove()
		{
			for (int n = events.Count; n > 0 && events.TryDequeue(out (Link, Action) e); n--) {
				if (e.Item1 == link)
					e.Item2();
			}
		}

		public HostID GetLocalHostID()
		{
			return localID;
		}

		// Sends to the server, to other clients or to P2P groups (relayed by the server);
		// a message to this client's own HostID is delivered in the next FrameMove.
		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			// rmiContext is not used, so every message goes over the one TCP stream; ProudNet
			// sends messages marked RmiContext.UnreliableSend over UDP.
			Link l = joined;
			if (l == null || remotes == null)
				return false;
			List<HostID> dests = new List<HostID>();
			foreach (HostID r in remotes) {
				if (r == l.hostID) {
					Message copy = new Message(msg.ToArray());
					Post(l, () => Dispatch(r, copy, false));
				} else {
					dests.Add(r);
				}
			}
			if (dests.Count == 0)
				return true;
			Message frame = new Message();
			frame.Write(dests.Count);
			foreach (HostID d in dests)
				frame.Write(d);
			frame.WriteBytes(msg);
			return l.Send(Kind.Rmi, frame);
		}

		public void Disconnect()
		{
			if (link != null)
				link.Close();
			link = null;
			joined = null;
			localID = HostID.HostID_None;
		}

		public void Dispose()
		{
			Disconnect();
		}

		internal override void Warn(ErrorInfo info)
		{
			WarningHandler?.Invoke(info);
		}

		internal override void Inform(ErrorInfo info)
		{
			InformationHandler?.Invoke(info);
		}

		internal override void OnException(HostID remote, Exception e)
		{
			if (ExceptionHandler == null)
				throw new Exception("exception in RMI from " + (int)remote, e);
			ExceptionHandler(remote, e);
		}
	}
}

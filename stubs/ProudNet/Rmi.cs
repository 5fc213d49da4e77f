// Stand-in for ProudNet (Nettention.Proud): proxy/stub bases, the host core they share, TCP framing.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Nettention.Proud
{
	// The `core` of proxies and stubs: NetClient or NetServer.
	public abstract class RmiHost
	{
		readonly List<RmiStub> stubs = new List<RmiStub>();

		public void AttachProxy(RmiProxy proxy)
		{
			proxy.core = this;
		}

		public void AttachStub(RmiStub stub)
		{
			stub.core = this;
			lock (stubs)
				stubs.Add(stub);
		}

		public bool IsSimplePacketMode()
		{
			return false;
		}

		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.ReadFailed)
				Warn(new ErrorInfo(ErrorType.InvalidPacketFormat, rmiName + ": message ended before all arguments were read"));
			else if (msg.ReadOffset != msg.Length)
				Warn(new ErrorInfo(ErrorType.InvalidPacketFormat, rmiName + ": " + (msg.Length - msg.ReadOffset) + " bytes left unread"));
		}

		public void ShowNotImplementedRmiWarning(string rmiName)
		{
			Warn(new ErrorInfo(ErrorType.RMIFailed, rmiName + ": no handler returned true"));
		}

		// Sends a message that starts with its RmiID (as a proxy writes it) to hosts or P2P groups.
		public abstract bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);

		public bool Send(HostID remote, RmiContext rmiContext, Message msg)
		{
			return Send(new HostID[] { remote }, rmiContext, msg);
		}

		internal abstract void Warn(ErrorInfo info);

		internal abstract void Inform(ErrorInfo info);

		internal abstract void OnException(HostID remote, Exception e);

		// Each attached stub is tried until one takes the message.
		internal void Dispatch(HostID from, Message msg, bool relayed)
		{
			ReceivedMessage pa = new ReceivedMessage { RemoteHostID = from, IsRelayed = relayed, ReadOnlyMessage = msg };
			RmiStub[] list;
			lock (stubs)
				list = stubs.ToArray();
			try {
				foreach (RmiStub stub in list) {
					msg.ReadOffset = 0;
					if (stub.ProcessReceivedMessage(pa, null))
						return;
				}
				msg.ReadOffset = 0;
				msg.Read(out RmiID id);
				Warn(new ErrorInfo(ErrorType.RMIFailed, "no attached stub takes RMI " + (int)id, from));
			} catch (Exception e) {
				OnException(from, e);
			}
		}
	}

	public abstract class RmiProxy
	{
		public RmiHost core;

		public abstract RmiID[] GetRmiIDList();

		protected bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return core != null && core.Send(remotes, rmiContext, msg);
		}
	}

	public abstract class RmiStub
	{
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);

		public RmiHost core;
		public bool enableNotifyCallFromStub;
		public bool enableStubProfiling;

		public abstract RmiID[] GetRmiIDList { get; }

		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string paramText)
		{
			core.Inform(new ErrorInfo(ErrorType.Ok, rmiName + "(" + paramText + ")"));
		}

		public void ShowUnknownHostIDWarning(HostID remote)
		{
			core.Warn(new ErrorInfo(ErrorType.UnknownHostID, "message from unknown host", remote));
		}
	}

	// Frame kinds on the wire: [int32 length of kind+body][byte kind][body].
	enum Kind : byte
	{
		Hello,       // C->S: Guid protocolVersion, ByteArray userData
		Welcome,     // S->C: HostID assigned, ByteArray reply
		Refuse,      // S->C: int ErrorType, string comment
		Rmi,         // C->S: int n, HostID[n] destinations, message; S->C: HostID sender, message
		MemberJoin,  // S->C: HostID member, HostID group, int count
		MemberLeave, // S->C: same
	}

	// One TCP connection; sends from any thread, receives on one.
	class Link
	{
		const int MaxFrame = 64 << 20;
		public readonly TcpClient tcp;
		public HostID hostID = HostID.HostID_None;
		NetworkStream stream;
		readonly object sendLock = new object();

		public Link(TcpClient tcp)
		{
			this.tcp = tcp;
		}

		public void Open()
		{
			tcp.NoDelay = true;
			stream = tcp.GetStream();
		}

		public bool Send(Kind kind, Message body)
		{
			byte[] frame = new byte[5 + body.Length];
			BinaryPrimitives.WriteInt32LittleEndian(frame, body.Length + 1);
			frame[4] = (byte)kind;
			body.ToArray().CopyTo(frame, 5);
			lock (sendLock) {
				try {
					stream.Write(frame, 0, frame.Length);
					return true;
				} catch (Exception) {
					Close();
					return false;
				}
			}
		}

		// Null when the connection ends or sends a bad frame.
		public Message Receive(out Kind kind)
		{
			kind = Kind.Hello;
			byte[] head = new byte[5];
			if (!ReadFull(head))
				return null;
			int len = BinaryPrimitives.ReadInt32LittleEndian(head);
			if (len < 1 || len > MaxFrame)
				return null;
			byte[] body = new byte[len - 1];
			if (!ReadFull(body))
				return null;
			kind = (Kind)head[4];
			return new Message(body);
		}

		bool ReadFull(byte[] b)
		{
			try {
				stream.ReadExactly(b, 0, b.Length);
				return true;
			} catch (Exception) {
				return false;
			}
		}

		public void Close()
		{
			try {
				tcp.Close();
			} catch (Exception) {
			}
		}
	}
}

namespace Nettention.Proud.Serializer
{
	// Generated code imports this namespace; nothing in it is called.
	static class Placeholder
	{
	}
}

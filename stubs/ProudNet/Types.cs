// Stand-in for ProudNet (Nettention.Proud): ids, errors, contexts, settings and other small types.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Nettention.Proud
{
	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	public enum RmiID
	{
		RmiID_None = 0,
	}

	public enum EncryptMode
	{
		EM_None,
	}

	public enum CompressMode
	{
		CM_None,
	}

	public enum ErrorType
	{
		Ok,
		TCPConnectFailure,
		ProtocolVersionMismatch,
		DisconnectFromRemote,
		InvalidPacketFormat,
		RMIFailed,
		UnknownHostID,
	}

	public class ErrorInfo
	{
		public ErrorType errorType;
		public HostID remote = HostID.HostID_None;
		public string comment = "";

		public ErrorInfo() {}

		public ErrorInfo(ErrorType type, string comment, HostID remote = HostID.HostID_None)
		{
			errorType = type;
			this.comment = comment ?? "";
			this.remote = remote;
		}

		public static string TypeToString(ErrorType type)
		{
			return type.ToString();
		}

		public override string ToString()
		{
			string s = TypeToString(errorType);
			if (remote != HostID.HostID_None)
				s += " (host " + (int)remote + ")";
			return comment.Length > 0 ? s + ": " + comment : s;
		}
	}

	public class ByteArray : List<byte>
	{
		public ByteArray() {}
	}

	// Protocol version id; built from the "{0x..,0x..,0x..,{0x..,...}}" form or from a System.Guid.
	public class Guid
	{
		public System.Guid value;

		public Guid() {}

		public Guid(string text)
		{
			value = System.Guid.Parse(text);
		}

		public override bool Equals(object o)
		{
			return o is Guid g && g.value == value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString("B");
		}
	}

	public class NetConnectionParam
	{
		public string serverIP = "";
		public int serverPort;
		public Guid protocolVersion = new Guid();
		internal ByteArray userData = new ByteArray();

		public void SetUserData(ByteArray data)
		{
			userData = data ?? new ByteArray();
		}
	}

	// Where connections really go: every client connects to `host`, and `portOffset` is added to
	// every port that NetClient.Connect and NetServer.Start are given.
	public static class NetSettings
	{
		public static string host = Environment.GetEnvironmentVariable("PROUD_HOST") is string h && h.Length > 0 ? h : "127.0.0.1";
		public static int portOffset = int.TryParse(Environment.GetEnvironmentVariable("PROUD_PORT_OFFSET"), out int o) ? o : 0;
	}

	public class RmiContext
	{
		public HostID sentFrom = HostID.HostID_None;
		public bool relayed;
		public object hostTag;
		public EncryptMode encryptMode = EncryptMode.EM_None;
		public CompressMode compressMode = CompressMode.CM_None;

		public static RmiContext ReliableSend
		{
			get { return new RmiContext(); }
		}

		// Every send goes over the one TCP stream, so unreliable sends are delivered too.
		public static RmiContext UnreliableSend
		{
			get { return new RmiContext(); }
		}
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID { get; internal set; }
		public bool IsRelayed { get; internal set; }
		public EncryptMode EncryptMode { get; internal set; }
		public CompressMode CompressMode { get; internal set; }
		public Message ReadOnlyMessage { get; internal set; }
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public static class PreciseCurrentTime
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		public static long GetTimeMs()
		{
			return clock.ElapsedMilliseconds;
		}
	}

	public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
	public delegate void LeaveServerDelegate(ErrorInfo info);
	public delegate void P2PMemberJoinDelegate(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField);
	public delegate void P2PMemberLeaveDelegate(HostID memberHostID, HostID groupHostID, int memberCount);
	public delegate void ErrorInfoDelegate(ErrorInfo info);
	public delegate void ExceptionDelegate(HostID remoteID, Exception e);
	public delegate void ClientJoinDelegate(HostID client, ByteArray userData);
	public delegate void ClientLeaveDelegate(HostID client);
}

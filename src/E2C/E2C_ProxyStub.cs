/*
 * Sends and receives a single remote call, UpdateServerInfo, identified on the wire by ID 5001 and
 * carrying a byte and two strings. Proxy writes the ID, then state, str and msgStr, into a new
 * Message and passes it to RmiSend for one host or many. Stub reads the ID and switches on it,
 * reads the three values back in that same order, and invokes its assignable UpdateServerInfo
 * delegate. Write order and read order must stay identical, or every field after the first
 * mismatch is misread. An unrecognised ID rewinds the read offset and returns false, leaving the
 * message as it was received.
 */
using Nettention.Proud;

namespace E2C
{
	// Common
	class Common
	{
		/// <summary>
		/// Both Proxy and Stub use this constant, so a peer built with a different value will not
		/// match the call.
		/// </summary>
		public const RmiID UpdateServerInfo = (RmiID)5001;

		public static RmiID[] RmiIDList = 
		{
			UpdateServerInfo,
		};
	}

	// Proxy
	class Proxy : RmiProxy
	{
		private const string RmiName_UpdateServerInfo = "UpdateServerInfo";

		private const string RmiName_First = RmiName_UpdateServerInfo;

		/// <summary>
		/// Wraps remote in a one-element array and otherwise builds the same message as the
		/// multicast overload below.
		/// </summary>
		public bool UpdateServerInfo(HostID remote, RmiContext rmiContext , byte state,string str,string msgStr)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateServerInfo;
#pragma warning restore 219
			// The ID goes first because ProcessReceivedMessage reads it first to choose its case.
			__msg.Write(__RmiID);
			Marshaler.Write(__msg, state);
			Marshaler.Write(__msg, str);
			Marshaler.Write(__msg, msgStr);
			return RmiSend(new HostID[]{remote}, rmiContext,__msg, RmiName_UpdateServerInfo, Common.UpdateServerInfo);
		}

		public bool UpdateServerInfo(HostID[] remotes, RmiContext rmiContext, byte state,string str,string msgStr)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateServerInfo;
#pragma warning restore 219
			__msg.Write(__RmiID);
			Marshaler.Write(__msg, state);
			Marshaler.Write(__msg, str);
			Marshaler.Write(__msg, msgStr);
			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateServerInfo, Common.UpdateServerInfo);
		}


		public override RmiID[] GetRmiIDList(){ return Common.RmiIDList; }
	}

	// Stub
	class Stub : RmiStub
	{

		private const string RmiName_UpdateServerInfo = "UpdateServerInfo";

		private const string RmiName_First = RmiName_UpdateServerInfo;

		public delegate bool UpdateServerInfoDelegate( HostID remote, RmiContext rmiContext, byte state,string str,string msgStr);

		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) { };

		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) { };


		/// <summary>
		/// Assign the real handler here. The default returns false, which ProcessReceivedMessage
		/// reports as a not-implemented call.
		/// </summary>
		public UpdateServerInfoDelegate UpdateServerInfo = delegate (HostID remote, RmiContext rmiContext, byte state,string str,string msgStr) { return false; };


		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			if ( remote == HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			Message __msg = pa.ReadOnlyMessage;
			// Saved so that the failure paths can restore the offset.
			int __msg_offset = __msg.ReadOffset;

			RmiID __rmiID = RmiID.RmiID_None;
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = __msg_offset;
				return false;
			}

			switch(__rmiID)
			{
			case Common.UpdateServerInfo:
				{ 
				RmiContext __rmiContext=new RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;

				byte state;
				string str;
				string msg;
				Marshaler.Read(__msg, out state );
				Marshaler.Read(__msg, out str );
				Marshaler.Read(__msg, out msg );

				core.PostCheckReadMessage(__msg, RmiName_UpdateServerInfo);

				if (enableNotifyCallFromStub)
				{
					string __notifyStr = string.Empty;
					// For state 3, str "a" and msg "b", this builds "3,a,b," with the trailing
					// comma included.
					__notifyStr += (state).ToString() + ","; 
					__notifyStr += (str).ToString() + ","; 
					__notifyStr += (msg).ToString() + ","; 
					NotifyCallFromStub(Common.UpdateServerInfo, RmiName_UpdateServerInfo, __notifyStr);
				}

				if (enableStubProfiling)
				{
					BeforeRmiSummary __summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateServerInfo;
					__summary.rmiName = RmiName_UpdateServerInfo;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}
				// The start time is taken even with profiling off. Only the profiling block uses
				// it, and the measured time covers the handler and its warning.
				long __stub_elapsedTime = PreciseCurrentTime.GetTimeMs();

				bool __ret = UpdateServerInfo ( remote,__rmiContext, state,str,msg );
				if (!__ret)
				{
					core.ShowNotImplementedRmiWarning( RmiName_UpdateServerInfo);
				}

				if (enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateServerInfo;
					__summary.rmiName = RmiName_UpdateServerInfo;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stub_elapsedTime;
					AfterRmiInvocation(__summary);
				}
				}

				break;

			default:
				__msg.ReadOffset = __msg_offset;
				return false;
			} // end of switch

			return true;
		}

		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}


} // end of namespace

/*
 * Sends and receives two remote calls, UpdateXMLDataSet (ID 4501) and UpdateLocalData (ID 4502),
 * each carrying one Defined object serialized through CustomMarshaler. Proxy builds a Message
 * holding the ID followed by the object and hands it to RmiSend for one host or many. Stub reads
 * the ID and builds an RmiContext from the received message. It then reads the object back and
 * runs the optional notify and profiling hooks around the matching handler delegate before
 * returning true. An unknown or unreadable ID rewinds the read offset and returns false.
 */
using Nettention.Proud;

namespace S2C_PreContact
{
	// Common
	class Common
	{
		public const RmiID UpdateXMLDataSet = (RmiID)4501;
		public const RmiID UpdateLocalData = (RmiID)4502;

		/// <summary>
		/// The order follows the constants, and both Proxy and Stub return this array as their ID
		/// list.
		/// </summary>
		public static RmiID[] RmiIDList = 
		{
			UpdateXMLDataSet,
			UpdateLocalData,
		};
	}

	// Proxy
	class Proxy : RmiProxy
	{
		private const string RmiName_UpdateXMLDataSet = "UpdateXMLDataSet";
		private const string RmiName_UpdateLocalData = "UpdateLocalData";
		private const string RmiName_First = RmiName_UpdateXMLDataSet;

		/// <summary>
		/// Single-host overload: it wraps remote in a one-element array and builds the same message
		/// as the multicast overload.
		/// </summary>
		public bool UpdateXMLDataSet(HostID remote, RmiContext rmiContext , Defined.XMLDataSet data)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateXMLDataSet;
#pragma warning restore 219
			__msg.Write(__RmiID);
			// CustomMarshaler must read back exactly what it writes here, since the Stub case for
			// 4501 calls its Read on the same message.
			CustomMarshaler.Write(__msg, data);
			return RmiSend(new HostID[]{remote}, rmiContext,__msg, RmiName_UpdateXMLDataSet, Common.UpdateXMLDataSet);
		}

		public bool UpdateXMLDataSet(HostID[] remotes, RmiContext rmiContext, Defined.XMLDataSet data)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateXMLDataSet;
#pragma warning restore 219
			__msg.Write(__RmiID);
			CustomMarshaler.Write(__msg, data);
			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateXMLDataSet, Common.UpdateXMLDataSet);
		}

		public bool UpdateLocalData(HostID remote, RmiContext rmiContext , Defined.LocalData lData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateLocalData;
#pragma warning restore 219
			__msg.Write(__RmiID);
			// The layout matches UpdateXMLDataSet except for the ID, and that ID is what lets the
			// Stub tell the two calls apart.
			CustomMarshaler.Write(__msg, lData);
			return RmiSend(new HostID[]{remote}, rmiContext,__msg, RmiName_UpdateLocalData, Common.UpdateLocalData);
		}

		public bool UpdateLocalData(HostID[] remotes, RmiContext rmiContext, Defined.LocalData lData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
#pragma warning disable 219 
			RmiID __RmiID = Common.UpdateLocalData;
#pragma warning restore 219
			__msg.Write(__RmiID);
			CustomMarshaler.Write(__msg, lData);
			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateLocalData, Common.UpdateLocalData);
		}


		public override RmiID[] GetRmiIDList(){ return Common.RmiIDList; }
	}

	// Stub
	class Stub : RmiStub
	{

		private const string RmiName_UpdateXMLDataSet = "UpdateXMLDataSet";
		private const string RmiName_UpdateLocalData = "UpdateLocalData";
		private const string RmiName_First = RmiName_UpdateXMLDataSet;

		public delegate bool UpdateXMLDataSetDelegate( HostID remote, RmiContext rmiContext, Defined.XMLDataSet data);
		public delegate bool UpdateLocalDataDelegate( HostID remote, RmiContext rmiContext, Defined.LocalData lData);

		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) { };

		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) { };


		/// <summary>
		/// Each handler defaults to returning false, so an unassigned call is still consumed but
		/// triggers the not-implemented warning. Assign a delegate that returns true to handle the
		/// call.
		/// </summary>
		public UpdateXMLDataSetDelegate UpdateXMLDataSet = delegate (HostID remote, RmiContext rmiContext, Defined.XMLDataSet data) { return false; };

		public UpdateLocalDataDelegate UpdateLocalData = delegate (HostID remote, RmiContext rmiContext, Defined.LocalData lData) { return false; };


		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			// A missing sender ID only produces a warning; the message is still dispatched.
			if ( remote == HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			Message __msg = pa.ReadOnlyMessage;
			int __msg_offset = __msg.ReadOffset;

			RmiID __rmiID = RmiID.RmiID_None;
			// If even the ID cannot be read, the offset is restored and false is returned, so no
			// part of the message has been consumed.
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = __msg_offset;
				return false;
			}

			switch(__rmiID)
			{
			case Common.UpdateXMLDataSet:
				{ 
				// The context gives the handler the sender, the relay flag, the host tag, and the
				// encryption and compression modes of the received message.
				RmiContext __rmiContext=new RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
				Defined.XMLDataSet data;
				CustomMarshaler.Read(__msg, out data );
				// This runs once the argument has been read and before any hook or handler, and it
				// receives the call name.
				core.PostCheckReadMessage(__msg, RmiName_UpdateXMLDataSet);

				if (enableNotifyCallFromStub)
				{
					string __notifyStr = string.Empty;
					__notifyStr += (data).ToString() + ","; 
					NotifyCallFromStub(Common.UpdateXMLDataSet, RmiName_UpdateXMLDataSet, __notifyStr);
				}

				if (enableStubProfiling)
				{
					BeforeRmiSummary __summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateXMLDataSet;
					__summary.rmiName = RmiName_UpdateXMLDataSet;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}
				// The start time is read unconditionally; elapsedTime below spans the handler call
				// and any warning.
				long __stub_elapsedTime = PreciseCurrentTime.GetTimeMs();

				bool __ret = UpdateXMLDataSet ( remote,__rmiContext, data );
				if (!__ret)
				{
					core.ShowNotImplementedRmiWarning( RmiName_UpdateXMLDataSet);
				}

				if (enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateXMLDataSet;
					__summary.rmiName = RmiName_UpdateXMLDataSet;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stub_elapsedTime;
					AfterRmiInvocation(__summary);
				}
				}

				break;

			// This case mirrors the 4501 case, reading a Defined.LocalData instead and dispatching
			// to UpdateLocalData.
			case Common.UpdateLocalData:
				{ 
				RmiContext __rmiContext=new RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
				Defined.LocalData lData;
				CustomMarshaler.Read(__msg, out lData );
				core.PostCheckReadMessage(__msg, RmiName_UpdateLocalData);

				if (enableNotifyCallFromStub)
				{
					string __notifyStr = string.Empty;
					__notifyStr += (lData).ToString() + ","; 
					NotifyCallFromStub(Common.UpdateLocalData, RmiName_UpdateLocalData, __notifyStr);
				}

				if (enableStubProfiling)
				{
					BeforeRmiSummary __summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateLocalData;
					__summary.rmiName = RmiName_UpdateLocalData;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}
				long __stub_elapsedTime = PreciseCurrentTime.GetTimeMs();

				bool __ret = UpdateLocalData ( remote,__rmiContext, lData );
				if (!__ret)
				{
					core.ShowNotImplementedRmiWarning( RmiName_UpdateLocalData);
				}

				if (enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateLocalData;
					__summary.rmiName = RmiName_UpdateLocalData;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stub_elapsedTime;
					AfterRmiInvocation(__summary);
				}
				}

				break;

			default:
				// An ID other than 4501 or 4502 restores the offset and returns false without
				// reading further.
				__msg.ReadOffset = __msg_offset;
				return false;
			} // end of switch

			return true;
		}

		/// <summary>
		/// Stub exposes this as a property, whereas Proxy overrides GetRmiIDList as a method; both
		/// return the same Common array.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}


} // end of namespace

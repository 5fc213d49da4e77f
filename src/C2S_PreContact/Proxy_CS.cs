/*
 * Defines two remote calls, ReqXMLDataSet with no arguments and ReqLocalData with one 32-bit
 * integer, and handles both the same way. Proxy writes the call's ID and any arguments into a
 * message and sends it to one host or to many. Stub reads the ID, picks the matching case, reads
 * the arguments and calls the handler delegate assigned for that call. Common supplies the IDs
 * that both sides switch on and the ID list that both report. Each handler starts as a placeholder
 * that returns false, so if a handler is never replaced, its call is still processed but logs a
 * not-implemented warning.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace C2S_PreContact
{

	// Common RMI definitions.
	class Common
	{
		// List of RMI IDs.
		public static RmiID[] RmiIDList = new RmiID[]{
			(RmiID)Common.ReqXMLDataSet,
			(RmiID)Common.ReqLocalData,
		};
		#region RMI IDs
		public const RmiID ReqXMLDataSet = (RmiID)4001;
		public const RmiID ReqLocalData = (RmiID)4002;
		#endregion
	}


	// Proxy classe
	class Proxy : RmiProxy
	{
		private const string RmiName_ReqXMLDataSet = "ReqXMLDataSet";
		private const string RmiName_ReqLocalData = "ReqLocalData";
		private const string RmiName_First = RmiName_ReqXMLDataSet;

		#region Proxy functions
		public bool ReqXMLDataSet(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			// Packet mode is copied from the core for each new message, so it follows whatever the
			// core reports at the time of sending.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.ReqXMLDataSet;
			// With no arguments the message holds only the ID, so Stub's case for it reads nothing
			// more before checking the message.
			__msg.Write(__msgid);


			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ReqXMLDataSet, (RmiID)Common.ReqXMLDataSet);
		}

		public bool ReqXMLDataSet(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.ReqXMLDataSet;
			__msg.Write(__msgid);


			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqXMLDataSet, (RmiID)Common.ReqXMLDataSet);
		}
		public bool ReqLocalData(HostID remote, RmiContext rmiContext, System.Int32 type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.ReqLocalData;
			__msg.Write(__msgid);
			// The integer is the only argument and comes right after the ID, where Stub reads it
			// back.
			Marshaler.Write(__msg, type);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ReqLocalData, (RmiID)Common.ReqLocalData);
		}

		public bool ReqLocalData(HostID[] remotes, RmiContext rmiContext, System.Int32 type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.ReqLocalData;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, type);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqLocalData, (RmiID)Common.ReqLocalData);
		}
		#endregion

		public override RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}

	//stub class
	class Stub : RmiStub
	{
		private const string RmiName_ReqXMLDataSet = "ReqXMLDataSet";
		private const string RmiName_ReqLocalData = "ReqLocalData";
		private const string RmiName_First = RmiName_ReqXMLDataSet;

		public delegate bool ReqXMLDataSetDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool ReqLocalDataDelegate(HostID remote, RmiContext rmiContext, System.Int32 type);
		
		public AfterRmiInvocationDelegate AfterRmiInvocation = (AfterRmiSummary summary) =>
		{
			
		};
		
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = (BeforeRmiSummary summary) =>
		{
			
		};
		
		/// <summary>
		/// Until a real handler is assigned, this placeholder returns false, so Stub logs a
		/// not-implemented warning for every ReqXMLDataSet it receives.
		/// </summary>
		public ReqXMLDataSetDelegate ReqXMLDataSet = (HostID remote, RmiContext rmiContext) =>
		{
			return false;
			
		};
		public ReqLocalDataDelegate ReqLocalData = (HostID remote, RmiContext rmiContext, System.Int32 type) =>
		{
			return false;
			
		};
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			if (remote == HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);
			Message __msg = pa.ReadOnlyMessage;
			int __readOffset = __msg.ReadOffset;
			RmiID __msgid;
			if(__msg.Read(out __msgid) == false)
			{
				// Restoring the offset when the ID can't be read leaves the message unchanged, and
				// returning false tells the caller that it was not handled.
				__msg.ReadOffset = __readOffset;
				return false;
			}
			
			switch(__msgid)
			{
			case Common.ReqXMLDataSet:
				{
					// Each case builds a new context from the received message, which carries the
					// sender, relay flag, host tag, encryption mode and compression mode to the
					// handler.
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					


					core.PostCheckReadMessage(__msg, RmiName_ReqXMLDataSet);
					
					if (enableNotifyCallFromStub) {
						string stubstrbuilder = string.Empty;
						// The call has no arguments, so the trace string passed on stays empty.
						NotifyCallFromStub((RmiID)Common.ReqXMLDataSet, RmiName_ReqXMLDataSet, stubstrbuilder);
					}
					if(this.enableStubProfiling == true)
					{
						BeforeRmiSummary summary = new BeforeRmiSummary();
						summary.rmiID = (RmiID)Common.ReqXMLDataSet;
						summary.rmiName = RmiName_ReqXMLDataSet;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long funcEnterTime = PreciseCurrentTime.GetTimeMs();
					bool ret = this.ReqXMLDataSet(remote, rmiContext);
					if(ret == false)
						core.ShowNotImplementedRmiWarning(RmiName_ReqXMLDataSet);
					if(this.enableStubProfiling == true)
					{
						AfterRmiSummary summary = new AfterRmiSummary();
						summary.rmiID = (RmiID)Common.ReqXMLDataSet;
						summary.rmiName = RmiName_ReqXMLDataSet;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-funcEnterTime;
						this.AfterRmiInvocation(summary);
					}
				}
				break;
			case Common.ReqLocalData:
				{
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					
					System.Int32 type;
					// The single field is read in the position where Proxy wrote it; a proxy call
					// with type 7 gives 7 here and the trace string "7,".
					Marshaler.Read(__msg, out type);

					core.PostCheckReadMessage(__msg, RmiName_ReqLocalData);
					
					if (enableNotifyCallFromStub) {
						string stubstrbuilder = string.Empty;
						stubstrbuilder += type.ToString() + ",";
						NotifyCallFromStub((RmiID)Common.ReqLocalData, RmiName_ReqLocalData, stubstrbuilder);
					}
					if(this.enableStubProfiling == true)
					{
						BeforeRmiSummary summary = new BeforeRmiSummary();
						summary.rmiID = (RmiID)Common.ReqLocalData;
						summary.rmiName = RmiName_ReqLocalData;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					// Timing starts only after the arguments are read and traced, so a handler
					// entered at 2000 ms that returns at 2008 ms reports an elapsedTime of 8.
					long funcEnterTime = PreciseCurrentTime.GetTimeMs();
					bool ret = this.ReqLocalData(remote, rmiContext, type);
					if(ret == false)
						core.ShowNotImplementedRmiWarning(RmiName_ReqLocalData);
					// The profiling flag is checked again here; when it is on, the after-summary
					// carries the same ID, name, host and tag as the before-summary, plus the
					// elapsed time.
					if(this.enableStubProfiling == true)
					{
						AfterRmiSummary summary = new AfterRmiSummary();
						summary.rmiID = (RmiID)Common.ReqLocalData;
						summary.rmiName = RmiName_ReqLocalData;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-funcEnterTime;
						this.AfterRmiInvocation(summary);
					}
				}
				break;
			default:
				// An unknown ID is rewound to the saved offset and reported as not handled by
				// returning false, which leaves the message intact for any other reader.
				__msg.ReadOffset = __readOffset;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the same shared list as Proxy.GetRmiIDList, here as a property.
		/// </summary>
		public override RmiID[] GetRmiIDList
		{
			get { return Common.RmiIDList; }
		}

	}	
	
}

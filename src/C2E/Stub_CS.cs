/*
 * Defines one remote call, RequestServerIP, which carries a version string and two bytes. Proxy
 * writes the call's ID and those values into a message and sends it to one host or to several.
 * Stub reads the ID of a received message, reads the same three values in the same order and
 * passes them to a handler delegate that can be replaced. Common holds the ID that both sides
 * match on and the list that both report as the IDs they serve. Assign a handler before messages
 * arrive, because the default one returns false and only causes a not-implemented warning.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace C2E
{

	// Common RMI definitions.
	class Common
	{
		// List of RMI IDs.
		public static RmiID[] RmiIDList = new RmiID[]{
			(RmiID)Common.RequestServerIP,
		};
		#region RMI IDs
		/// <summary>
		/// Every RequestServerIP message starts with this ID, and Stub's switch compares each
		/// received ID with the same constant, so the sending and receiving ends must be built with
		/// the same value.
		/// </summary>
		public const RmiID RequestServerIP = (RmiID)5501;
		#endregion
	}


	// Proxy classe
	class Proxy : RmiProxy
	{
		private const string RmiName_RequestServerIP = "RequestServerIP";
		private const string RmiName_First = RmiName_RequestServerIP;

		#region Proxy functions
		public bool RequestServerIP(HostID remote, RmiContext rmiContext, String version, System.Byte market, System.Byte lang)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.RequestServerIP;
			__msg.Write(__msgid);
			// The arguments follow the ID in the order version, market, lang, and Stub reads them
			// in that order too; changing the order on one side only would misread every field.
			Marshaler.Write(__msg, version);
			Marshaler.Write(__msg, market);
			Marshaler.Write(__msg, lang);

			// The single target is wrapped in a one-element array so that both overloads finish
			// with the same RmiSend call.
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_RequestServerIP, (RmiID)Common.RequestServerIP);
		}

		public bool RequestServerIP(HostID[] remotes, RmiContext rmiContext, String version, System.Byte market, System.Byte lang)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)Common.RequestServerIP;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, version);
			Marshaler.Write(__msg, market);
			Marshaler.Write(__msg, lang);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestServerIP, (RmiID)Common.RequestServerIP);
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
		private const string RmiName_RequestServerIP = "RequestServerIP";
		private const string RmiName_First = RmiName_RequestServerIP;

		public delegate bool RequestServerIPDelegate(HostID remote, RmiContext rmiContext, String version, System.Byte market, System.Byte lang);
		
		public AfterRmiInvocationDelegate AfterRmiInvocation = (AfterRmiSummary summary) =>
		{
			
		};
		
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = (BeforeRmiSummary summary) =>
		{
			
		};
		
		/// <summary>
		/// The default handler returns false, so ProcessReceivedMessage shows a not-implemented
		/// warning for each message; assign a delegate that returns true once the call is handled.
		/// </summary>
		public RequestServerIPDelegate RequestServerIP = (HostID remote, RmiContext rmiContext, String version, System.Byte market, System.Byte lang) =>
		{
			return false;
			
		};
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			if (remote == HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);
			Message __msg = pa.ReadOnlyMessage;
			// The read position is saved before the ID is read, so an ID that can't be read or
			// isn't known leaves the message exactly as it arrived.
			int __readOffset = __msg.ReadOffset;
			RmiID __msgid;
			if(__msg.Read(out __msgid) == false)
			{
				__msg.ReadOffset = __readOffset;
				return false;
			}
			
			switch(__msgid)
			{
			case Common.RequestServerIP:
				{
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					
					String version;
					System.Byte market;
					System.Byte lang;
					Marshaler.Read(__msg, out version);
					Marshaler.Read(__msg, out market);
					Marshaler.Read(__msg, out lang);

					core.PostCheckReadMessage(__msg, RmiName_RequestServerIP);
					
					if (enableNotifyCallFromStub) {
						string stubstrbuilder = string.Empty;
						// Each argument is followed by a comma in the trace string, so version
						// "1.2", market 3 and lang 0 give "1.2,3,0,".
						stubstrbuilder += version.ToString() + ",";
						stubstrbuilder += market.ToString() + ",";
						stubstrbuilder += lang.ToString() + ",";
						NotifyCallFromStub((RmiID)Common.RequestServerIP, RmiName_RequestServerIP, stubstrbuilder);
					}
					if(this.enableStubProfiling == true)
					{
						BeforeRmiSummary summary = new BeforeRmiSummary();
						summary.rmiID = (RmiID)Common.RequestServerIP;
						summary.rmiName = RmiName_RequestServerIP;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					// The timestamp is taken just before the handler runs, so elapsedTime covers
					// only the handler: a handler entered at 1000 ms that returns at 1015 ms
					// reports 15.
					long funcEnterTime = PreciseCurrentTime.GetTimeMs();
					bool ret = this.RequestServerIP(remote, rmiContext, version, market, lang);
					if(ret == false)
						core.ShowNotImplementedRmiWarning(RmiName_RequestServerIP);
					if(this.enableStubProfiling == true)
					{
						AfterRmiSummary summary = new AfterRmiSummary();
						summary.rmiID = (RmiID)Common.RequestServerIP;
						summary.rmiName = RmiName_RequestServerIP;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-funcEnterTime;
						this.AfterRmiInvocation(summary);
					}
				}
				break;
			default:
				// Any ID other than RequestServerIP is rewound to the saved offset and reported as
				// not handled.
				__msg.ReadOffset = __readOffset;
				return false;
			}

			return true;
		}

		public override RmiID[] GetRmiIDList
		{
			get { return Common.RmiIDList; }
		}

	}	
	
}

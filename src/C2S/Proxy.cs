/*
 * Packs client requests into ProudNet messages and sends them. Each public method creates a fresh
 * Message, copies the core's packet mode onto it, writes a fixed RmiID between 2001 and 2051, and
 * writes the call's arguments in declaration order. It then hands the message to the inherited
 * RmiSend together with the matching name constant and the same ID. Every call has two overloads:
 * one takes a single HostID and wraps it in a one-element array, the other takes an array of
 * hosts, so both reach the same RmiSend path. The receiver reads fields back by position, so the
 * ID and the order of the Write calls together form the wire contract. GetRmiIDList exposes the ID
 * list held in Common.
 */
using System;
using Nettention.Proud;
namespace C2S
{
	// Remote calls which should be supported by machines those who belong to C2S group.
	internal class Proxy : RmiProxy
	{
		/// <summary>
		/// Each name constant is paired with one ID in the methods below, from VersionAsk with 2001
		/// up to RequestFriendGift with 2051. The name is only passed to RmiSend as an argument,
		/// while the number is what gets written into the message. Renaming a constant therefore
		/// leaves the bytes sent unchanged, but changing an ID does not.
		/// </summary>
		private const string RmiName_VersionAsk = "VersionAsk";
		private const string RmiName_Login = "Login";
		private const string RmiName_CheckDuplicateLogin = "CheckDuplicateLogin";
		private const string RmiName_CreateCard = "CreateCard";
		private const string RmiName_RequestMatch = "RequestMatch";
		private const string RmiName_CancelMatch = "CancelMatch";
		private const string RmiName_RequestReady = "RequestReady";
		private const string RmiName_CancelReady = "CancelReady";
		private const string RmiName_LeaveRoom = "LeaveRoom";
		private const string RmiName_RequestLoadComplete = "RequestLoadComplete";
		private const string RmiName_RequestDead = "RequestDead";
		private const string RmiName_RequestTankRepair = "RequestTankRepair";
		private const string RmiName_RequestTankPurchase = "RequestTankPurchase";
		private const string RmiName_RequestTankReinforce = "RequestTankReinforce";
		private const string RmiName_RequestTankCrewChange = "RequestTankCrewChange";
		private const string RmiName_RequestChangeRoomMap = "RequestChangeRoomMap";
		private const string RmiName_RequestChangeRoomAIRank = "RequestChangeRoomAIRank";
		private const string RmiName_RequestPurchaseVerification = "RequestPurchaseVerification";
		private const string RmiName_RequestBuyShopResource = "RequestBuyShopResource";
		private const string RmiName_RequestSellCard = "RequestSellCard";
		private const string RmiName_RequestChangeNickname = "RequestChangeNickname";
		private const string RmiName_RequestAutoStart = "RequestAutoStart";
		private const string RmiName_SelectSkill = "SelectSkill";
		private const string RmiName_ApplicationPause = "ApplicationPause";
		private const string RmiName_RequestBanPlayer = "RequestBanPlayer";
		private const string RmiName_RequestNoticeData = "RequestNoticeData";
		private const string RmiName_RequestBuyPackage = "RequestBuyPackage";
		private const string RmiName_RequestGetRewardItem = "RequestGetRewardItem";
		private const string RmiName_RequestAddAI = "RequestAddAI";
		private const string RmiName_RequestInviteFriend = "RequestInviteFriend";
		private const string RmiName_RequestDeleteAI = "RequestDeleteAI";
		private const string RmiName_RequestAIDead = "RequestAIDead";
		private const string RmiName_RequestRanking = "RequestRanking";
		private const string RmiName_RequestMemberLeave = "RequestMemberLeave";
		private const string RmiName_RequestUserMail = "RequestUserMail";
		private const string RmiName_ModeCommand = "ModeCommand";
		private const string RmiName_RequestSelectMailItem = "RequestSelectMailItem";
		private const string RmiName_RequestSearchID = "RequestSearchID";
		private const string RmiName_RequestAddFriend = "RequestAddFriend";
		private const string RmiName_RequestRemoveFriend = "RequestRemoveFriend";
		private const string RmiName_RequestSetNewPassword = "RequestSetNewPassword";
		private const string RmiName_RequestMyFriendOnServer = "RequestMyFriendOnServer";
		private const string RmiName_ClearTutorial = "ClearTutorial";
		private const string RmiName_NotifyStageGenInfo = "NotifyStageGenInfo";
		private const string RmiName_RequestUpdateFriendInfo = "RequestUpdateFriendInfo";
		private const string RmiName_RequestPlayerInvite = "RequestPlayerInvite";
		private const string RmiName_AcceptInvite = "AcceptInvite";
		private const string RmiName_RequestInviteRoomInfo = "RequestInviteRoomInfo";
		/// <summary>
		/// Matches the method name ReqeustCompleteRewardVideo letter for letter and is paired with
		/// ID 2049, so this text has to change together with that method.
		/// </summary>
		private const string RmiName_ReqeustCompleteRewardVideo = "ReqeustCompleteRewardVideo";
		private const string RmiName_RequestBillingDebug = "RequestBillingDebug";
		private const string RmiName_RequestFriendGift = "RequestFriendGift";
		/// <summary>
		/// Holds the same text as RmiName_VersionAsk, the call with the lowest ID here (2001),
		/// which marks the start of the 2001 to 2051 range.
		/// </summary>
		private const string RmiName_First = "VersionAsk";

		
		
		// Stub functions to call remote clients.
		public bool VersionAsk(HostID remote,RmiContext rmiContext)
		{
			// A new Message is created on every call, so no buffer is shared between sends, and
			// fields from two concurrent calls cannot end up in the same message.
			Message __messageToSend = new Message();
			// The core's packet mode is set before the first Write, so every field, the ID
			// included, is written under the mode the core reports at the moment of the call.
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// 2001 is the first ID in this group. Each later call takes the next number in
			// declaration order, ending at 2051 for RequestFriendGift.
			RmiID __rmiId = (RmiID)(2001);
			// The ID is always the first field, so a reader can tell which call arrived before
			// reading any arguments. VersionAsk writes nothing after it.
			__messageToSend.Write(__rmiId);

			// Wraps the single host in a one-element array so this overload reaches the same
			// RmiSend call as the array overload.
			HostID[] __remoteHosts = new HostID[1]{remote};

			// The same 2001 is passed again beside the name and must match the value written at
			// the head of the message. The bool that RmiSend returns is passed back to the caller
			// unchanged.
			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_VersionAsk, (RmiID)(2001));
		}

		/// <summary>
		/// Builds the same message as the single-host form. The caller's array goes to RmiSend
		/// exactly as given, with no copy or check here, so its contents alone decide who receives
		/// the call.
		/// </summary>
		public bool VersionAsk(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2001);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_VersionAsk, (RmiID)(2001));
		}

		/// <summary>
		/// Layout is ID 2002, then id, pwd, mode and publisher in that order. Because the receiver
		/// reads by position, reordering these Write calls breaks decoding even if the parameter
		/// list is left as it is.
		/// </summary>
		public bool Login(HostID remote,RmiContext rmiContext,string id,string pwd,int mode,int publisher)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2002);
			__messageToSend.Write(__rmiId);
			// id and pwd are written as they arrive. Nothing in this method trims them or tests
			// them for empty or null, so any such rule has to be applied by the caller or the
			// receiver.
			Marshaler.Write(__messageToSend, id);
			Marshaler.Write(__messageToSend, pwd);
			// mode and publisher are plain ints whose meaning is set by the receiver. Any value,
			// including zero or a negative number, is passed through.
			Marshaler.Write(__messageToSend, mode);
			Marshaler.Write(__messageToSend, publisher);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_Login, (RmiID)(2002));
		}

		/// <summary>
		/// Same payload as the single-host Login; only the recipient list differs. Any change to
		/// the field order must be made in both overloads or the two will send different layouts
		/// under one ID.
		/// </summary>
		public bool Login(HostID[] remotes,RmiContext rmiContext,string id,string pwd,int mode,int publisher)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2002);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, id);
			Marshaler.Write(__messageToSend, pwd);
			Marshaler.Write(__messageToSend, mode);
			Marshaler.Write(__messageToSend, publisher);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_Login, (RmiID)(2002));
		}

		/// <summary>
		/// The message is just ID 2003 with no arguments, so the request is identified by that
		/// number alone.
		/// </summary>
		public bool CheckDuplicateLogin(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2003);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_CheckDuplicateLogin, (RmiID)(2003));
		}

		/// <summary>
		/// Sends the same argument-free 2003 message to every host in remotes.
		/// </summary>
		public bool CheckDuplicateLogin(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2003);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_CheckDuplicateLogin, (RmiID)(2003));
		}

		/// <summary>
		/// Writes one int, type, after ID 2004. The value is not range-checked here.
		/// </summary>
		public bool CreateCard(HostID remote,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2004);
			__messageToSend.Write(__rmiId);
			// The single int field means the receiver of 2004 expects exactly one int after the
			// ID. Adding a parameter here changes that expectation.
			Marshaler.Write(__messageToSend, type);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_CreateCard, (RmiID)(2004));
		}

		/// <summary>
		/// Array form of CreateCard with the same two-field layout: 2004, then type.
		/// </summary>
		public bool CreateCard(HostID[] remotes,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2004);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, type);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_CreateCard, (RmiID)(2004));
		}

		/// <summary>
		/// Layout is 2005, tanktype, matchtype, isCreateRoom. The two ints come first and the bool
		/// last, so a reader must take int, int, bool in that sequence.
		/// </summary>
		public bool RequestMatch(HostID remote,RmiContext rmiContext,int tanktype,int matchtype,bool isCreateRoom)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2005);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, tanktype);
			Marshaler.Write(__messageToSend, matchtype);
			// isCreateRoom goes through the bool form of Marshaler.Write, so on the wire it is
			// read back as a bool, not as an int flag.
			Marshaler.Write(__messageToSend, isCreateRoom);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestMatch, (RmiID)(2005));
		}

		/// <summary>
		/// Same three-argument 2005 layout as the single-host RequestMatch, sent to each host in
		/// remotes.
		/// </summary>
		public bool RequestMatch(HostID[] remotes,RmiContext rmiContext,int tanktype,int matchtype,bool isCreateRoom)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2005);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, tanktype);
			Marshaler.Write(__messageToSend, matchtype);
			Marshaler.Write(__messageToSend, isCreateRoom);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestMatch, (RmiID)(2005));
		}

		public bool CancelMatch(HostID remote,RmiContext rmiContext)
		{
			// CancelMatch carries only ID 2006. For argument-free calls like this one, the number
			// is the whole request.
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2006);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_CancelMatch, (RmiID)(2006));
		}

		/// <summary>
		/// Array form of CancelMatch; the payload is again only 2006.
		/// </summary>
		public bool CancelMatch(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2006);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_CancelMatch, (RmiID)(2006));
		}

		public bool RequestReady(HostID remote,RmiContext rmiContext)
		{
			// RequestReady (2007) and CancelReady (2008) have identical bodies apart from the ID.
			// Swapping the two numbers would silently reverse the requests, since neither carries
			// an argument that could reveal the mistake.
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2007);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestReady, (RmiID)(2007));
		}

		/// <summary>
		/// Array form of RequestReady with the same ID-only message, 2007.
		/// </summary>
		public bool RequestReady(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2007);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestReady, (RmiID)(2007));
		}

		public bool CancelReady(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// 2008 is the only thing that separates this message from RequestReady's 2007.
			RmiID __rmiId = (RmiID)(2008);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_CancelReady, (RmiID)(2008));
		}

		/// <summary>
		/// Array form of CancelReady; the ID-only message 2008 goes to every listed host.
		/// </summary>
		public bool CancelReady(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2008);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_CancelReady, (RmiID)(2008));
		}

		public bool LeaveRoom(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// LeaveRoom sends ID 2009 with no fields after it.
			RmiID __rmiId = (RmiID)(2009);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_LeaveRoom, (RmiID)(2009));
		}

		/// <summary>
		/// Array form of LeaveRoom, ID 2009 only.
		/// </summary>
		public bool LeaveRoom(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2009);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_LeaveRoom, (RmiID)(2009));
		}

		public bool RequestLoadComplete(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestLoadComplete is ID 2010 with an empty body. Repeated calls send identical
			// messages, so telling repeats apart is left to the receiver.
			RmiID __rmiId = (RmiID)(2010);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestLoadComplete, (RmiID)(2010));
		}

		/// <summary>
		/// Array form of RequestLoadComplete, ID 2010 only.
		/// </summary>
		public bool RequestLoadComplete(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2010);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestLoadComplete, (RmiID)(2010));
		}

		public bool RequestDead(HostID remote,RmiContext rmiContext,int killer)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2011);
			__messageToSend.Write(__rmiId);
			// killer is the single int after ID 2011. Compare RequestAIDead (2032), which also
			// writes a killer value but places it after an aiSlot.
			Marshaler.Write(__messageToSend, killer);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestDead, (RmiID)(2011));
		}

		/// <summary>
		/// Array form of RequestDead, with layout 2011 then killer.
		/// </summary>
		public bool RequestDead(HostID[] remotes,RmiContext rmiContext,int killer)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2011);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, killer);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestDead, (RmiID)(2011));
		}

		public bool RequestTankRepair(HostID remote,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2012);
			__messageToSend.Write(__rmiId);
			// RequestTankRepair (2012) and RequestTankPurchase (2013) both send an ID followed by
			// one int named type. Only the ID tells the receiver which action is requested.
			Marshaler.Write(__messageToSend, type);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestTankRepair, (RmiID)(2012));
		}

		/// <summary>
		/// Array form of RequestTankRepair: 2012, then type.
		/// </summary>
		public bool RequestTankRepair(HostID[] remotes,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2012);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, type);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestTankRepair, (RmiID)(2012));
		}

		public bool RequestTankPurchase(HostID remote,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2013);
			__messageToSend.Write(__rmiId);
			// Same shape as RequestTankRepair; ID 2013 is what marks this as a purchase.
			Marshaler.Write(__messageToSend, type);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestTankPurchase, (RmiID)(2013));
		}

		/// <summary>
		/// Array form of RequestTankPurchase: 2013, then type.
		/// </summary>
		public bool RequestTankPurchase(HostID[] remotes,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2013);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, type);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestTankPurchase, (RmiID)(2013));
		}

		public bool RequestTankReinforce(HostID remote,RmiContext rmiContext,int tankType,int partType,bool isGem)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2014);
			__messageToSend.Write(__rmiId);
			// Layout is 2014, tankType, partType, isGem. For example, tankType 3, partType 1 and
			// isGem true are written as 2014, 3, 1, true.
			Marshaler.Write(__messageToSend, tankType);
			Marshaler.Write(__messageToSend, partType);
			Marshaler.Write(__messageToSend, isGem);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestTankReinforce, (RmiID)(2014));
		}

		/// <summary>
		/// Array form of RequestTankReinforce with the same four-field layout, ending in the bool.
		/// </summary>
		public bool RequestTankReinforce(HostID[] remotes,RmiContext rmiContext,int tankType,int partType,bool isGem)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2014);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, tankType);
			Marshaler.Write(__messageToSend, partType);
			Marshaler.Write(__messageToSend, isGem);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestTankReinforce, (RmiID)(2014));
		}

		public bool RequestTankCrewChange(HostID remote,RmiContext rmiContext,System.Guid crewID,int tankType)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2015);
			__messageToSend.Write(__rmiId);
			// crewID is a System.Guid written before the int tankType, so a reader takes the Guid
			// first. Swapping these two Write calls would misalign every byte that follows.
			Marshaler.Write(__messageToSend, crewID);
			Marshaler.Write(__messageToSend, tankType);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestTankCrewChange, (RmiID)(2015));
		}

		/// <summary>
		/// Array form of RequestTankCrewChange: 2015, then the Guid, then tankType.
		/// </summary>
		public bool RequestTankCrewChange(HostID[] remotes,RmiContext rmiContext,System.Guid crewID,int tankType)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2015);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, crewID);
			Marshaler.Write(__messageToSend, tankType);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestTankCrewChange, (RmiID)(2015));
		}

		public bool RequestChangeRoomMap(HostID remote,RmiContext rmiContext,int mapIndex)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2016);
			__messageToSend.Write(__rmiId);
			// mapIndex is sent as given after ID 2016. No bounds check is made here.
			Marshaler.Write(__messageToSend, mapIndex);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestChangeRoomMap, (RmiID)(2016));
		}

		/// <summary>
		/// Array form of RequestChangeRoomMap: 2016, then mapIndex.
		/// </summary>
		public bool RequestChangeRoomMap(HostID[] remotes,RmiContext rmiContext,int mapIndex)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2016);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, mapIndex);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestChangeRoomMap, (RmiID)(2016));
		}

		public bool RequestChangeRoomAIRank(HostID remote,RmiContext rmiContext,int aiRank)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2017);
			__messageToSend.Write(__rmiId);
			// aiRank is one int after ID 2017, with the same shape as RequestChangeRoomMap but
			// under a different number.
			Marshaler.Write(__messageToSend, aiRank);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestChangeRoomAIRank, (RmiID)(2017));
		}

		/// <summary>
		/// Array form of RequestChangeRoomAIRank: 2017, then aiRank.
		/// </summary>
		public bool RequestChangeRoomAIRank(HostID[] remotes,RmiContext rmiContext,int aiRank)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2017);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, aiRank);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestChangeRoomAIRank, (RmiID)(2017));
		}

		public bool RequestPurchaseVerification(HostID remote,RmiContext rmiContext,string purchaseData,string signature,int indexPublicKey)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2018);
			__messageToSend.Write(__rmiId);
			// purchaseData and signature are packed as two strings followed by the int
			// indexPublicKey. The method only packs them; no checking of the data happens in this
			// method.
			Marshaler.Write(__messageToSend, purchaseData);
			Marshaler.Write(__messageToSend, signature);
			Marshaler.Write(__messageToSend, indexPublicKey);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestPurchaseVerification, (RmiID)(2018));
		}

		/// <summary>
		/// Array form of RequestPurchaseVerification with the same string, string, int order after
		/// 2018.
		/// </summary>
		public bool RequestPurchaseVerification(HostID[] remotes,RmiContext rmiContext,string purchaseData,string signature,int indexPublicKey)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2018);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, purchaseData);
			Marshaler.Write(__messageToSend, signature);
			Marshaler.Write(__messageToSend, indexPublicKey);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestPurchaseVerification, (RmiID)(2018));
		}

		public bool RequestBuyShopResource(HostID remote,RmiContext rmiContext,int shopIndex,string orderId)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2019);
			__messageToSend.Write(__rmiId);
			// Order is the int shopIndex, then the string orderId, after ID 2019.
			// RequestBuyPackage (2027) uses the same int-then-string shape.
			Marshaler.Write(__messageToSend, shopIndex);
			Marshaler.Write(__messageToSend, orderId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestBuyShopResource, (RmiID)(2019));
		}

		/// <summary>
		/// Array form of RequestBuyShopResource: 2019, shopIndex, orderId.
		/// </summary>
		public bool RequestBuyShopResource(HostID[] remotes,RmiContext rmiContext,int shopIndex,string orderId)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2019);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, shopIndex);
			Marshaler.Write(__messageToSend, orderId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestBuyShopResource, (RmiID)(2019));
		}

		public bool RequestSellCard(HostID remote,RmiContext rmiContext,System.Guid cID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2020);
			__messageToSend.Write(__rmiId);
			// cID is the only field, a System.Guid written after ID 2020.
			Marshaler.Write(__messageToSend, cID);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestSellCard, (RmiID)(2020));
		}

		/// <summary>
		/// Array form of RequestSellCard: 2020, then cID.
		/// </summary>
		public bool RequestSellCard(HostID[] remotes,RmiContext rmiContext,System.Guid cID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2020);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, cID);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestSellCard, (RmiID)(2020));
		}

		public bool RequestChangeNickname(HostID remote,RmiContext rmiContext,string nickname)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2021);
			__messageToSend.Write(__rmiId);
			// nickname is written as a single string after 2021. Length and content are not
			// checked in this method.
			Marshaler.Write(__messageToSend, nickname);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestChangeNickname, (RmiID)(2021));
		}

		/// <summary>
		/// Array form of RequestChangeNickname: 2021, then nickname.
		/// </summary>
		public bool RequestChangeNickname(HostID[] remotes,RmiContext rmiContext,string nickname)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2021);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, nickname);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestChangeNickname, (RmiID)(2021));
		}

		public bool RequestAutoStart(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestAutoStart is ID 2022 with no arguments.
			RmiID __rmiId = (RmiID)(2022);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestAutoStart, (RmiID)(2022));
		}

		/// <summary>
		/// Array form of RequestAutoStart, ID 2022 only.
		/// </summary>
		public bool RequestAutoStart(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2022);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestAutoStart, (RmiID)(2022));
		}

		public bool SelectSkill(HostID remote,RmiContext rmiContext,int skill)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2023);
			__messageToSend.Write(__rmiId);
			// skill is one int after ID 2023, passed through without validation.
			Marshaler.Write(__messageToSend, skill);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_SelectSkill, (RmiID)(2023));
		}

		/// <summary>
		/// Array form of SelectSkill: 2023, then skill.
		/// </summary>
		public bool SelectSkill(HostID[] remotes,RmiContext rmiContext,int skill)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2023);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, skill);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_SelectSkill, (RmiID)(2023));
		}

		public bool ApplicationPause(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// ApplicationPause sends ID 2024 alone, so the message says only that the call
			// happened.
			RmiID __rmiId = (RmiID)(2024);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_ApplicationPause, (RmiID)(2024));
		}

		/// <summary>
		/// Array form of ApplicationPause, ID 2024 only.
		/// </summary>
		public bool ApplicationPause(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2024);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_ApplicationPause, (RmiID)(2024));
		}

		public bool RequestBanPlayer(HostID remote,RmiContext rmiContext,int banID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2025);
			__messageToSend.Write(__rmiId);
			// banID is the single int after ID 2025.
			Marshaler.Write(__messageToSend, banID);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestBanPlayer, (RmiID)(2025));
		}

		/// <summary>
		/// Array form of RequestBanPlayer: 2025, then banID.
		/// </summary>
		public bool RequestBanPlayer(HostID[] remotes,RmiContext rmiContext,int banID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2025);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, banID);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestBanPlayer, (RmiID)(2025));
		}

		public bool RequestNoticeData(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestNoticeData carries only ID 2026.
			RmiID __rmiId = (RmiID)(2026);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestNoticeData, (RmiID)(2026));
		}

		/// <summary>
		/// Array form of RequestNoticeData, ID 2026 only.
		/// </summary>
		public bool RequestNoticeData(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2026);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestNoticeData, (RmiID)(2026));
		}

		public bool RequestBuyPackage(HostID remote,RmiContext rmiContext,int productIndex,string orderId)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2027);
			__messageToSend.Write(__rmiId);
			// Same int-then-string shape as RequestBuyShopResource, but with ID 2027 and
			// productIndex in place of shopIndex.
			Marshaler.Write(__messageToSend, productIndex);
			Marshaler.Write(__messageToSend, orderId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestBuyPackage, (RmiID)(2027));
		}

		/// <summary>
		/// Array form of RequestBuyPackage: 2027, productIndex, orderId.
		/// </summary>
		public bool RequestBuyPackage(HostID[] remotes,RmiContext rmiContext,int productIndex,string orderId)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2027);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, productIndex);
			Marshaler.Write(__messageToSend, orderId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestBuyPackage, (RmiID)(2027));
		}

		public bool RequestGetRewardItem(HostID remote,RmiContext rmiContext,int type,int value)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2028);
			__messageToSend.Write(__rmiId);
			// Writes two ints, type and then value, after 2028. For type 2 and value 100 the body
			// is 2028, 2, 100; swapping them would make the receiver read 100 as the type.
			Marshaler.Write(__messageToSend, type);
			Marshaler.Write(__messageToSend, value);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestGetRewardItem, (RmiID)(2028));
		}

		/// <summary>
		/// Array form of RequestGetRewardItem with the same type-then-value order.
		/// </summary>
		public bool RequestGetRewardItem(HostID[] remotes,RmiContext rmiContext,int type,int value)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2028);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, type);
			Marshaler.Write(__messageToSend, value);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestGetRewardItem, (RmiID)(2028));
		}

		public bool RequestAddAI(HostID remote,RmiContext rmiContext,int aiSlot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2029);
			__messageToSend.Write(__rmiId);
			// RequestAddAI (2029) and RequestDeleteAI (2031) both send one aiSlot int. Only the ID
			// separates adding from deleting.
			Marshaler.Write(__messageToSend, aiSlot);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestAddAI, (RmiID)(2029));
		}

		/// <summary>
		/// Array form of RequestAddAI: 2029, then aiSlot.
		/// </summary>
		public bool RequestAddAI(HostID[] remotes,RmiContext rmiContext,int aiSlot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2029);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, aiSlot);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestAddAI, (RmiID)(2029));
		}

		public bool RequestInviteFriend(HostID remote,RmiContext rmiContext,int slot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2030);
			__messageToSend.Write(__rmiId);
			// slot is the single int after ID 2030, which sits between the add-AI and delete-AI
			// numbers.
			Marshaler.Write(__messageToSend, slot);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestInviteFriend, (RmiID)(2030));
		}

		/// <summary>
		/// Array form of RequestInviteFriend: 2030, then slot.
		/// </summary>
		public bool RequestInviteFriend(HostID[] remotes,RmiContext rmiContext,int slot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2030);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, slot);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestInviteFriend, (RmiID)(2030));
		}

		public bool RequestDeleteAI(HostID remote,RmiContext rmiContext,int aiSlot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2031);
			__messageToSend.Write(__rmiId);
			// Same shape as RequestAddAI; ID 2031 is what makes this a delete.
			Marshaler.Write(__messageToSend, aiSlot);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestDeleteAI, (RmiID)(2031));
		}

		/// <summary>
		/// Array form of RequestDeleteAI: 2031, then aiSlot.
		/// </summary>
		public bool RequestDeleteAI(HostID[] remotes,RmiContext rmiContext,int aiSlot)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2031);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, aiSlot);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestDeleteAI, (RmiID)(2031));
		}

		public bool RequestAIDead(HostID remote,RmiContext rmiContext,int aiSlot,int killer,int tankIndex)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2032);
			__messageToSend.Write(__rmiId);
			// Three ints in the order aiSlot, killer, tankIndex after 2032. This extends
			// RequestDead's single killer field with a slot before it and a tank index after it.
			Marshaler.Write(__messageToSend, aiSlot);
			Marshaler.Write(__messageToSend, killer);
			Marshaler.Write(__messageToSend, tankIndex);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestAIDead, (RmiID)(2032));
		}

		/// <summary>
		/// Array form of RequestAIDead with the same three-int order.
		/// </summary>
		public bool RequestAIDead(HostID[] remotes,RmiContext rmiContext,int aiSlot,int killer,int tankIndex)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2032);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, aiSlot);
			Marshaler.Write(__messageToSend, killer);
			Marshaler.Write(__messageToSend, tankIndex);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestAIDead, (RmiID)(2032));
		}

		public bool RequestRanking(HostID remote,RmiContext rmiContext,int index)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2033);
			__messageToSend.Write(__rmiId);
			// index is one int after ID 2033.
			Marshaler.Write(__messageToSend, index);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestRanking, (RmiID)(2033));
		}

		/// <summary>
		/// Array form of RequestRanking: 2033, then index.
		/// </summary>
		public bool RequestRanking(HostID[] remotes,RmiContext rmiContext,int index)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2033);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, index);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestRanking, (RmiID)(2033));
		}

		public bool RequestMemberLeave(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestMemberLeave carries only ID 2034. It is a separate number from LeaveRoom's
			// 2009, so the two are handled as different calls even though both bodies are empty.
			RmiID __rmiId = (RmiID)(2034);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestMemberLeave, (RmiID)(2034));
		}

		/// <summary>
		/// Array form of RequestMemberLeave, ID 2034 only.
		/// </summary>
		public bool RequestMemberLeave(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2034);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestMemberLeave, (RmiID)(2034));
		}

		public bool RequestUserMail(HostID remote,RmiContext rmiContext,int mode)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2035);
			__messageToSend.Write(__rmiId);
			// mode is the single int after ID 2035. Its values are interpreted by the receiver,
			// not here.
			Marshaler.Write(__messageToSend, mode);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestUserMail, (RmiID)(2035));
		}

		/// <summary>
		/// Array form of RequestUserMail: 2035, then mode.
		/// </summary>
		public bool RequestUserMail(HostID[] remotes,RmiContext rmiContext,int mode)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2035);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, mode);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestUserMail, (RmiID)(2035));
		}

		public bool ModeCommand(HostID remote,RmiContext rmiContext,int cmd)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2036);
			__messageToSend.Write(__rmiId);
			// cmd is one int after ID 2036 and is sent through unchanged.
			Marshaler.Write(__messageToSend, cmd);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_ModeCommand, (RmiID)(2036));
		}

		/// <summary>
		/// Array form of ModeCommand: 2036, then cmd.
		/// </summary>
		public bool ModeCommand(HostID[] remotes,RmiContext rmiContext,int cmd)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2036);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, cmd);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_ModeCommand, (RmiID)(2036));
		}

		public bool RequestSelectMailItem(HostID remote,RmiContext rmiContext,System.Guid mid)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2037);
			__messageToSend.Write(__rmiId);
			// mid is a System.Guid and the only field after 2037.
			Marshaler.Write(__messageToSend, mid);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestSelectMailItem, (RmiID)(2037));
		}

		/// <summary>
		/// Array form of RequestSelectMailItem: 2037, then mid.
		/// </summary>
		public bool RequestSelectMailItem(HostID[] remotes,RmiContext rmiContext,System.Guid mid)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2037);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, mid);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestSelectMailItem, (RmiID)(2037));
		}

		public bool RequestSearchID(HostID remote,RmiContext rmiContext,string searchID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2038);
			__messageToSend.Write(__rmiId);
			// searchID is written as one string after ID 2038.
			Marshaler.Write(__messageToSend, searchID);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestSearchID, (RmiID)(2038));
		}

		/// <summary>
		/// Array form of RequestSearchID: 2038, then searchID.
		/// </summary>
		public bool RequestSearchID(HostID[] remotes,RmiContext rmiContext,string searchID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2038);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, searchID);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestSearchID, (RmiID)(2038));
		}

		public bool RequestAddFriend(HostID remote,RmiContext rmiContext,string nickname,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2039);
			__messageToSend.Write(__rmiId);
			// The string nickname comes before the int type after 2039. This is the reverse of the
			// int-then-string order used by the shop calls, so the two shapes cannot be read with
			// the same reader.
			Marshaler.Write(__messageToSend, nickname);
			Marshaler.Write(__messageToSend, type);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestAddFriend, (RmiID)(2039));
		}

		/// <summary>
		/// Array form of RequestAddFriend: 2039, nickname, type.
		/// </summary>
		public bool RequestAddFriend(HostID[] remotes,RmiContext rmiContext,string nickname,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2039);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, nickname);
			Marshaler.Write(__messageToSend, type);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestAddFriend, (RmiID)(2039));
		}

		public bool RequestRemoveFriend(HostID remote,RmiContext rmiContext,string nickname)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2040);
			__messageToSend.Write(__rmiId);
			// Unlike RequestAddFriend, only the nickname string follows ID 2040; no type is sent.
			Marshaler.Write(__messageToSend, nickname);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestRemoveFriend, (RmiID)(2040));
		}

		/// <summary>
		/// Array form of RequestRemoveFriend: 2040, then nickname.
		/// </summary>
		public bool RequestRemoveFriend(HostID[] remotes,RmiContext rmiContext,string nickname)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2040);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, nickname);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestRemoveFriend, (RmiID)(2040));
		}

		public bool RequestSetNewPassword(HostID remote,RmiContext rmiContext,string password)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2041);
			__messageToSend.Write(__rmiId);
			// password is written as a single string after 2041, in the same way as every other
			// string field in this class.
			Marshaler.Write(__messageToSend, password);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestSetNewPassword, (RmiID)(2041));
		}

		/// <summary>
		/// Array form of RequestSetNewPassword: 2041, then password.
		/// </summary>
		public bool RequestSetNewPassword(HostID[] remotes,RmiContext rmiContext,string password)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2041);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, password);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestSetNewPassword, (RmiID)(2041));
		}

		public bool RequestMyFriendOnServer(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestMyFriendOnServer carries only ID 2042.
			RmiID __rmiId = (RmiID)(2042);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestMyFriendOnServer, (RmiID)(2042));
		}

		/// <summary>
		/// Array form of RequestMyFriendOnServer, ID 2042 only.
		/// </summary>
		public bool RequestMyFriendOnServer(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2042);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestMyFriendOnServer, (RmiID)(2042));
		}

		public bool ClearTutorial(HostID remote,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2043);
			__messageToSend.Write(__rmiId);
			// type is one int after ID 2043.
			Marshaler.Write(__messageToSend, type);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_ClearTutorial, (RmiID)(2043));
		}

		/// <summary>
		/// Array form of ClearTutorial: 2043, then type.
		/// </summary>
		public bool ClearTutorial(HostID[] remotes,RmiContext rmiContext,int type)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2043);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, type);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_ClearTutorial, (RmiID)(2043));
		}

		public bool NotifyStageGenInfo(HostID remote,RmiContext rmiContext,System.Byte index,bool isUseble)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2044);
			__messageToSend.Write(__rmiId);
			// index is declared as System.Byte, so the type passed to Marshaler.Write is Byte
			// rather than int. Changing the parameter type would change the layout the receiver
			// reads, and the bool isUseble follows it.
			Marshaler.Write(__messageToSend, index);
			Marshaler.Write(__messageToSend, isUseble);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_NotifyStageGenInfo, (RmiID)(2044));
		}

		/// <summary>
		/// Array form of NotifyStageGenInfo: 2044, the Byte index, then isUseble.
		/// </summary>
		public bool NotifyStageGenInfo(HostID[] remotes,RmiContext rmiContext,System.Byte index,bool isUseble)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2044);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, index);
			Marshaler.Write(__messageToSend, isUseble);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_NotifyStageGenInfo, (RmiID)(2044));
		}

		public bool RequestUpdateFriendInfo(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestUpdateFriendInfo is ID 2045 with an empty body.
			RmiID __rmiId = (RmiID)(2045);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestUpdateFriendInfo, (RmiID)(2045));
		}

		/// <summary>
		/// Array form of RequestUpdateFriendInfo, ID 2045 only.
		/// </summary>
		public bool RequestUpdateFriendInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2045);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestUpdateFriendInfo, (RmiID)(2045));
		}

		public bool RequestPlayerInvite(HostID remote,RmiContext rmiContext,System.Guid fID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2046);
			__messageToSend.Write(__rmiId);
			// fID is a System.Guid and the only field after 2046.
			Marshaler.Write(__messageToSend, fID);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestPlayerInvite, (RmiID)(2046));
		}

		/// <summary>
		/// Array form of RequestPlayerInvite: 2046, then fID.
		/// </summary>
		public bool RequestPlayerInvite(HostID[] remotes,RmiContext rmiContext,System.Guid fID)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2046);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, fID);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestPlayerInvite, (RmiID)(2046));
		}

		public bool AcceptInvite(HostID remote,RmiContext rmiContext,int roomID,int tankType)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2047);
			__messageToSend.Write(__rmiId);
			// roomID and tankType are two ints written in that order after 2047.
			Marshaler.Write(__messageToSend, roomID);
			Marshaler.Write(__messageToSend, tankType);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_AcceptInvite, (RmiID)(2047));
		}

		/// <summary>
		/// Array form of AcceptInvite: 2047, roomID, tankType.
		/// </summary>
		public bool AcceptInvite(HostID[] remotes,RmiContext rmiContext,int roomID,int tankType)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2047);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, roomID);
			Marshaler.Write(__messageToSend, tankType);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_AcceptInvite, (RmiID)(2047));
		}

		public bool RequestInviteRoomInfo(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// RequestInviteRoomInfo carries only ID 2048.
			RmiID __rmiId = (RmiID)(2048);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestInviteRoomInfo, (RmiID)(2048));
		}

		/// <summary>
		/// Array form of RequestInviteRoomInfo, ID 2048 only.
		/// </summary>
		public bool RequestInviteRoomInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2048);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestInviteRoomInfo, (RmiID)(2048));
		}

		public bool ReqeustCompleteRewardVideo(HostID remote,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			// Sends ID 2049 with no arguments.
			RmiID __rmiId = (RmiID)(2049);
			__messageToSend.Write(__rmiId);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_ReqeustCompleteRewardVideo, (RmiID)(2049));
		}

		/// <summary>
		/// Array form of ReqeustCompleteRewardVideo, ID 2049 only.
		/// </summary>
		public bool ReqeustCompleteRewardVideo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2049);
			__messageToSend.Write(__rmiId);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_ReqeustCompleteRewardVideo, (RmiID)(2049));
		}

		public bool RequestBillingDebug(HostID remote,RmiContext rmiContext,string fileName,string functionName,string functionLocation,string time,string data)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2050);
			__messageToSend.Write(__rmiId);
			// Five strings are written in the fixed order fileName, functionName,
			// functionLocation, time, data. Since all five share one type, a misordered Write
			// would still decode without error but put each value in the wrong field.
			Marshaler.Write(__messageToSend, fileName);
			Marshaler.Write(__messageToSend, functionName);
			Marshaler.Write(__messageToSend, functionLocation);
			Marshaler.Write(__messageToSend, time);
			Marshaler.Write(__messageToSend, data);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestBillingDebug, (RmiID)(2050));
		}

		/// <summary>
		/// Array form of RequestBillingDebug with the same five-string order after 2050.
		/// </summary>
		public bool RequestBillingDebug(HostID[] remotes,RmiContext rmiContext,string fileName,string functionName,string functionLocation,string time,string data)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2050);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, fileName);
			Marshaler.Write(__messageToSend, functionName);
			Marshaler.Write(__messageToSend, functionLocation);
			Marshaler.Write(__messageToSend, time);
			Marshaler.Write(__messageToSend, data);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestBillingDebug, (RmiID)(2050));
		}

		public bool RequestFriendGift(HostID remote,RmiContext rmiContext,System.Guid targetID,System.Byte type,int value)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2051);
			__messageToSend.Write(__rmiId);
			// Layout is 2051, the Guid targetID, the Byte type and the int value. The three fields
			// have three different types, so each must be read back with its own type.
			Marshaler.Write(__messageToSend, targetID);
			Marshaler.Write(__messageToSend, type);
			Marshaler.Write(__messageToSend, value);

			HostID[] __remoteHosts = new HostID[1]{remote};

			return RmiSend(__remoteHosts, rmiContext, __messageToSend, RmiName_RequestFriendGift, (RmiID)(2051));
		}

		/// <summary>
		/// Array form of RequestFriendGift: 2051, targetID, type, value.
		/// </summary>
		public bool RequestFriendGift(HostID[] remotes,RmiContext rmiContext,System.Guid targetID,System.Byte type,int value)
		{
			Message __messageToSend = new Message();
			__messageToSend.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiId = (RmiID)(2051);
			__messageToSend.Write(__rmiId);
			Marshaler.Write(__messageToSend, targetID);
			Marshaler.Write(__messageToSend, type);
			Marshaler.Write(__messageToSend, value);

			return RmiSend(remotes, rmiContext, __messageToSend, RmiName_RequestFriendGift, (RmiID)(2051));
		}

		/// <summary>
		/// Returns the ID list held by Common rather than one built from the 2001 to 2051 values
		/// written above, so that list and these methods have to be kept in step by hand.
		/// </summary>
		public override RmiID[] GetRmiIDList(){return Common.RmiIDList;}
	}
}

/*
 * Declares the request codes a client can send in C2S, from VersionAsk to RequestFriendGift, as
 * consecutive IDs from 2001 to 2051, together with a list of all of them in the same order. Only
 * the constants and their list are defined here. Code that sends or dispatches these calls
 * compares message IDs with these values, as the C2E and C2S_PreContact Proxy and Stub classes do
 * with their own IDs, so the sender and the receiver must use the same numbers.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace C2S
{
	// Common RMI definitions.
	class Common
	{
		// List of RMI IDs.
		public static RmiID[] RmiIDList = new RmiID[]{
			(RmiID)Common.VersionAsk,
			(RmiID)Common.Login,
			(RmiID)Common.CheckDuplicateLogin,
			(RmiID)Common.CreateCard,
			(RmiID)Common.RequestMatch,
			(RmiID)Common.CancelMatch,
			(RmiID)Common.RequestReady,
			(RmiID)Common.CancelReady,
			(RmiID)Common.LeaveRoom,
			(RmiID)Common.RequestLoadComplete,
			(RmiID)Common.RequestDead,
			(RmiID)Common.RequestTankRepair,
			(RmiID)Common.RequestTankPurchase,
			(RmiID)Common.RequestTankReinforce,
			(RmiID)Common.RequestTankCrewChange,
			(RmiID)Common.RequestChangeRoomMap,
			(RmiID)Common.RequestChangeRoomAIRank,
			(RmiID)Common.RequestPurchaseVerification,
			(RmiID)Common.RequestBuyShopResource,
			(RmiID)Common.RequestSellCard,
			(RmiID)Common.RequestChangeNickname,
			(RmiID)Common.RequestAutoStart,
			(RmiID)Common.SelectSkill,
			(RmiID)Common.ApplicationPause,
			(RmiID)Common.RequestBanPlayer,
			(RmiID)Common.RequestNoticeData,
			(RmiID)Common.RequestBuyPackage,
			(RmiID)Common.RequestGetRewardItem,
			(RmiID)Common.RequestAddAI,
			(RmiID)Common.RequestInviteFriend,
			(RmiID)Common.RequestDeleteAI,
			(RmiID)Common.RequestAIDead,
			(RmiID)Common.RequestRanking,
			(RmiID)Common.RequestMemberLeave,
			(RmiID)Common.RequestUserMail,
			(RmiID)Common.ModeCommand,
			(RmiID)Common.RequestSelectMailItem,
			(RmiID)Common.RequestSearchID,
			(RmiID)Common.RequestAddFriend,
			(RmiID)Common.RequestRemoveFriend,
			(RmiID)Common.RequestSetNewPassword,
			(RmiID)Common.RequestMyFriendOnServer,
			(RmiID)Common.ClearTutorial,
			(RmiID)Common.NotifyStageGenInfo,
			(RmiID)Common.RequestUpdateFriendInfo,
			(RmiID)Common.RequestPlayerInvite,
			(RmiID)Common.AcceptInvite,
			(RmiID)Common.RequestInviteRoomInfo,
			(RmiID)Common.ReqeustCompleteRewardVideo,
			(RmiID)Common.RequestBillingDebug,
			(RmiID)Common.RequestFriendGift,
		};
		#region RMI IDs
		/// <summary>
		/// Codes go up by one in declaration order starting at 2001, so the nth request in the list
		/// has ID 2000 + n; for example, Login is second and has ID 2002.
		/// </summary>
		public const RmiID VersionAsk = (RmiID)2001;
		public const RmiID Login = (RmiID)2002;
		public const RmiID CheckDuplicateLogin = (RmiID)2003;
		public const RmiID CreateCard = (RmiID)2004;
		public const RmiID RequestMatch = (RmiID)2005;
		public const RmiID CancelMatch = (RmiID)2006;
		public const RmiID RequestReady = (RmiID)2007;
		public const RmiID CancelReady = (RmiID)2008;
		public const RmiID LeaveRoom = (RmiID)2009;
		public const RmiID RequestLoadComplete = (RmiID)2010;
		public const RmiID RequestDead = (RmiID)2011;
		public const RmiID RequestTankRepair = (RmiID)2012;
		public const RmiID RequestTankPurchase = (RmiID)2013;
		public const RmiID RequestTankReinforce = (RmiID)2014;
		public const RmiID RequestTankCrewChange = (RmiID)2015;
		public const RmiID RequestChangeRoomMap = (RmiID)2016;
		public const RmiID RequestChangeRoomAIRank = (RmiID)2017;
		public const RmiID RequestPurchaseVerification = (RmiID)2018;
		public const RmiID RequestBuyShopResource = (RmiID)2019;
		public const RmiID RequestSellCard = (RmiID)2020;
		public const RmiID RequestChangeNickname = (RmiID)2021;
		public const RmiID RequestAutoStart = (RmiID)2022;
		public const RmiID SelectSkill = (RmiID)2023;
		public const RmiID ApplicationPause = (RmiID)2024;
		public const RmiID RequestBanPlayer = (RmiID)2025;
		public const RmiID RequestNoticeData = (RmiID)2026;
		public const RmiID RequestBuyPackage = (RmiID)2027;
		public const RmiID RequestGetRewardItem = (RmiID)2028;
		public const RmiID RequestAddAI = (RmiID)2029;
		public const RmiID RequestInviteFriend = (RmiID)2030;
		public const RmiID RequestDeleteAI = (RmiID)2031;
		public const RmiID RequestAIDead = (RmiID)2032;
		public const RmiID RequestRanking = (RmiID)2033;
		public const RmiID RequestMemberLeave = (RmiID)2034;
		public const RmiID RequestUserMail = (RmiID)2035;
		public const RmiID ModeCommand = (RmiID)2036;
		public const RmiID RequestSelectMailItem = (RmiID)2037;
		public const RmiID RequestSearchID = (RmiID)2038;
		public const RmiID RequestAddFriend = (RmiID)2039;
		public const RmiID RequestRemoveFriend = (RmiID)2040;
		public const RmiID RequestSetNewPassword = (RmiID)2041;
		public const RmiID RequestMyFriendOnServer = (RmiID)2042;
		public const RmiID ClearTutorial = (RmiID)2043;
		public const RmiID NotifyStageGenInfo = (RmiID)2044;
		public const RmiID RequestUpdateFriendInfo = (RmiID)2045;
		public const RmiID RequestPlayerInvite = (RmiID)2046;
		public const RmiID AcceptInvite = (RmiID)2047;
		public const RmiID RequestInviteRoomInfo = (RmiID)2048;
		public const RmiID ReqeustCompleteRewardVideo = (RmiID)2049;
		public const RmiID RequestBillingDebug = (RmiID)2050;
		/// <summary>
		/// A receiver tells calls apart by this number alone, so every value must stay distinct;
		/// 2051 is the highest one in use.
		/// </summary>
		public const RmiID RequestFriendGift = (RmiID)2051;
		#endregion
		// The names C2S.Stub dispatches on.
		public const RmiID RmiID_VersionAsk = VersionAsk;
		public const RmiID RmiID_Login = Login;
		public const RmiID RmiID_CheckDuplicateLogin = CheckDuplicateLogin;
		public const RmiID RmiID_CreateCard = CreateCard;
		public const RmiID RmiID_RequestMatch = RequestMatch;
		public const RmiID RmiID_CancelMatch = CancelMatch;
		public const RmiID RmiID_RequestReady = RequestReady;
		public const RmiID RmiID_CancelReady = CancelReady;
		public const RmiID RmiID_LeaveRoom = LeaveRoom;
		public const RmiID RmiID_RequestLoadComplete = RequestLoadComplete;
		public const RmiID RmiID_RequestDead = RequestDead;
		public const RmiID RmiID_RequestTankRepair = RequestTankRepair;
		public const RmiID RmiID_RequestTankPurchase = RequestTankPurchase;
		public const RmiID RmiID_RequestTankReinforce = RequestTankReinforce;
		public const RmiID RmiID_RequestTankCrewChange = RequestTankCrewChange;
		public const RmiID RmiID_RequestChangeRoomMap = RequestChangeRoomMap;
		public const RmiID RmiID_RequestChangeRoomAIRank = RequestChangeRoomAIRank;
		public const RmiID RmiID_RequestPurchaseVerification = RequestPurchaseVerification;
		public const RmiID RmiID_RequestBuyShopResource = RequestBuyShopResource;
		public const RmiID RmiID_RequestSellCard = RequestSellCard;
		public const RmiID RmiID_RequestChangeNickname = RequestChangeNickname;
		public const RmiID RmiID_RequestAutoStart = RequestAutoStart;
		public const RmiID RmiID_SelectSkill = SelectSkill;
		public const RmiID RmiID_ApplicationPause = ApplicationPause;
		public const RmiID RmiID_RequestBanPlayer = RequestBanPlayer;
		public const RmiID RmiID_RequestNoticeData = RequestNoticeData;
		public const RmiID RmiID_RequestBuyPackage = RequestBuyPackage;
		public const RmiID RmiID_RequestGetRewardItem = RequestGetRewardItem;
		public const RmiID RmiID_RequestAddAI = RequestAddAI;
		public const RmiID RmiID_RequestInviteFriend = RequestInviteFriend;
		public const RmiID RmiID_RequestDeleteAI = RequestDeleteAI;
		public const RmiID RmiID_RequestAIDead = RequestAIDead;
		public const RmiID RmiID_RequestRanking = RequestRanking;
		public const RmiID RmiID_RequestMemberLeave = RequestMemberLeave;
		public const RmiID RmiID_RequestUserMail = RequestUserMail;
		public const RmiID RmiID_ModeCommand = ModeCommand;
		public const RmiID RmiID_RequestSelectMailItem = RequestSelectMailItem;
		public const RmiID RmiID_RequestSearchID = RequestSearchID;
		public const RmiID RmiID_RequestAddFriend = RequestAddFriend;
		public const RmiID RmiID_RequestRemoveFriend = RequestRemoveFriend;
		public const RmiID RmiID_RequestSetNewPassword = RequestSetNewPassword;
		public const RmiID RmiID_RequestMyFriendOnServer = RequestMyFriendOnServer;
		public const RmiID RmiID_ClearTutorial = ClearTutorial;
		public const RmiID RmiID_NotifyStageGenInfo = NotifyStageGenInfo;
		public const RmiID RmiID_RequestUpdateFriendInfo = RequestUpdateFriendInfo;
		public const RmiID RmiID_RequestPlayerInvite = RequestPlayerInvite;
		public const RmiID RmiID_AcceptInvite = AcceptInvite;
		public const RmiID RmiID_RequestInviteRoomInfo = RequestInviteRoomInfo;
		public const RmiID RmiID_ReqeustCompleteRewardVideo = ReqeustCompleteRewardVideo;
		public const RmiID RmiID_RequestBillingDebug = RequestBillingDebug;
		public const RmiID RmiID_RequestFriendGift = RequestFriendGift;
	}
}

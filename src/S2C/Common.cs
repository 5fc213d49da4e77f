/*
 * Defines the numeric IDs for one set of remote calls and the list that names them. The IDs run
 * consecutively from 1001 to 1079 with no gaps, and RmiIDList repeats every constant in the order
 * declared. Only the number travels, so a sender and a receiver must be built from the same table
 * for an ID to reach the intended call.
 */
using Nettention.Proud;

namespace S2C
{
	// Common
	class Common
	{
		/// <summary>
		/// Each constant below is one more than the one before it, so the entry at zero-based
		/// position n has the value 1001 + n. For example, ResultMatch sits at position 24 and so
		/// is 1025.
		/// </summary>
		public const RmiID VersionReq = (RmiID)1001;
		public const RmiID JoinResult = (RmiID)1002;
		public const RmiID LoginResult = (RmiID)1003;
		public const RmiID UserInfo = (RmiID)1004;
		public const RmiID UserInfoFail = (RmiID)1005;
		public const RmiID Matching = (RmiID)1006;
		public const RmiID CancelMatching = (RmiID)1007;
		public const RmiID RoomInfo = (RmiID)1008;
		/// <summary>
		/// AI-related entries such as this one and ChangeRoomAIRank take ordinary slots in the
		/// single sequence; no feature has a separate range of its own.
		/// </summary>
		public const RmiID RoomAIInfo = (RmiID)1009;
		public const RmiID ChangeRoomInfo = (RmiID)1010;
		public const RmiID ChangeRoomMap = (RmiID)1011;
		public const RmiID ChangeRoomAIRank = (RmiID)1012;
		public const RmiID RoomMemberInfo = (RmiID)1013;
		public const RmiID RoomMemberSkill = (RmiID)1014;
		public const RmiID SetIdentifier = (RmiID)1015;
		public const RmiID LeaveRoom = (RmiID)1016;
		public const RmiID Ready = (RmiID)1017;
		public const RmiID CancelReady = (RmiID)1018;
		public const RmiID StartMatch = (RmiID)1019;
		public const RmiID LoadComplete = (RmiID)1020;
		public const RmiID PlayMatch = (RmiID)1021;
		public const RmiID Dead = (RmiID)1022;
		public const RmiID AIDead = (RmiID)1023;
		public const RmiID Regen = (RmiID)1024;
		public const RmiID ResultMatch = (RmiID)1025;
		/// <summary>
		/// The values are const so that they can serve as case labels when a switch dispatches on a
		/// received RmiID.
		/// </summary>
		public const RmiID IngameBroadcastMessage = (RmiID)1026;
		public const RmiID DailyReward = (RmiID)1027;
		public const RmiID UpdateOil = (RmiID)1028;
		public const RmiID UpdateOilMax = (RmiID)1029;
		public const RmiID UpdateGold = (RmiID)1030;
		public const RmiID UpdateRank = (RmiID)1031;
		public const RmiID UpdateCash = (RmiID)1032;
		public const RmiID UpdateTankRank = (RmiID)1033;
		public const RmiID UpdateNickname = (RmiID)1034;
		public const RmiID UpdateTankCommand = (RmiID)1035;
		public const RmiID UpdateMetal = (RmiID)1036;
		public const RmiID UpdateMap = (RmiID)1037;
		public const RmiID UpdateFriendInfo = (RmiID)1038;
		public const RmiID CancelTankCommand = (RmiID)1039;
		public const RmiID CreateCard = (RmiID)1040;
		public const RmiID CancelCreateCard = (RmiID)1041;
		public const RmiID UpdateTankCrewChange = (RmiID)1042;
		public const RmiID CancelTankCrewChange = (RmiID)1043;
		public const RmiID AchieveComplete = (RmiID)1044;
		public const RmiID UpdateBuyShopResource = (RmiID)1045;
		public const RmiID CancelBuyShopResource = (RmiID)1046;
		public const RmiID FailedTankPartReinforce = (RmiID)1047;
		public const RmiID SuccessSellCard = (RmiID)1048;
		public const RmiID CancelSellCard = (RmiID)1049;
		public const RmiID UpdateNoticeData = (RmiID)1050;
		public const RmiID SuccessBuyStarterKit = (RmiID)1051;
		public const RmiID CancelBuyStarterKit = (RmiID)1052;
		public const RmiID UpdateAIPlayer = (RmiID)1053;
		public const RmiID UpdateAIIdentifier = (RmiID)1054;
		public const RmiID UpdateAIInfo = (RmiID)1055;
		public const RmiID UpdateWaveInfo = (RmiID)1056;
		public const RmiID ResultVerify = (RmiID)1057;
		public const RmiID UpdateRankingData = (RmiID)1058;
		public const RmiID UpdateRankingUser = (RmiID)1059;
		public const RmiID UpdateRankingFriends = (RmiID)1060;
		public const RmiID NotifyMemberLeave = (RmiID)1061;
		public const RmiID UpdateMailbox = (RmiID)1062;
		public const RmiID UpdateSearchID = (RmiID)1063;
		public const RmiID UpdateAddFriend = (RmiID)1064;
		public const RmiID UpdateRemoveFriend = (RmiID)1065;
		public const RmiID UpdateRankingOtherPlayer = (RmiID)1066;
		public const RmiID UpdateSetNewPassword = (RmiID)1067;
		public const RmiID UpdateMailCount = (RmiID)1068;
		public const RmiID UpdatePremiumService = (RmiID)1069;
		public const RmiID UpdateMyFriendOnServer = (RmiID)1070;
		public const RmiID UpdateResultDuplicateLogin = (RmiID)1071;
		public const RmiID UpdateTutorialReward = (RmiID)1072;
		public const RmiID SendInviteMessage = (RmiID)1073;
		public const RmiID UpdateInviteRoomInfo = (RmiID)1074;
		/// <summary>
		/// Renaming a constant changes nothing on the wire, but renumbering does: shifting an ID
		/// makes an older peer route that number to a different call.
		/// </summary>
		public const RmiID FaildJoinInivteRoom = (RmiID)1075;
		public const RmiID UpdateProductBuys = (RmiID)1076;
		public const RmiID UpdateRecodeData = (RmiID)1077;
		public const RmiID UpdateRaidTimeLimit = (RmiID)1078;
		/// <summary>
		/// This is the last ID in the range. A call appended after it leaves every existing number
		/// unchanged, whereas inserting one in the middle and renumbering would move all later IDs.
		/// </summary>
		public const RmiID FailedDeleteFriend = (RmiID)1079;

		/// <summary>
		/// The array is filled from the constants when the class loads and follows declaration
		/// order, so index 0 holds 1001 and each index matches its position in the sequence. A
		/// constant added above but not added here still has an ID but is absent from this list.
		/// </summary>
		public static RmiID[] RmiIDList = 
		{
			VersionReq,
			JoinResult,
			LoginResult,
			UserInfo,
			UserInfoFail,
			Matching,
			CancelMatching,
			RoomInfo,
			RoomAIInfo,
			ChangeRoomInfo,
			ChangeRoomMap,
			ChangeRoomAIRank,
			RoomMemberInfo,
			RoomMemberSkill,
			SetIdentifier,
			LeaveRoom,
			Ready,
			CancelReady,
			StartMatch,
			LoadComplete,
			PlayMatch,
			Dead,
			AIDead,
			Regen,
			ResultMatch,
			IngameBroadcastMessage,
			DailyReward,
			UpdateOil,
			UpdateOilMax,
			UpdateGold,
			UpdateRank,
			UpdateCash,
			UpdateTankRank,
			UpdateNickname,
			UpdateTankCommand,
			UpdateMetal,
			UpdateMap,
			UpdateFriendInfo,
			CancelTankCommand,
			CreateCard,
			CancelCreateCard,
			UpdateTankCrewChange,
			CancelTankCrewChange,
			AchieveComplete,
			UpdateBuyShopResource,
			CancelBuyShopResource,
			FailedTankPartReinforce,
			SuccessSellCard,
			CancelSellCard,
			UpdateNoticeData,
			SuccessBuyStarterKit,
			CancelBuyStarterKit,
			UpdateAIPlayer,
			UpdateAIIdentifier,
			UpdateAIInfo,
			UpdateWaveInfo,
			ResultVerify,
			UpdateRankingData,
			UpdateRankingUser,
			UpdateRankingFriends,
			NotifyMemberLeave,
			UpdateMailbox,
			UpdateSearchID,
			UpdateAddFriend,
			UpdateRemoveFriend,
			UpdateRankingOtherPlayer,
			UpdateSetNewPassword,
			UpdateMailCount,
			UpdatePremiumService,
			UpdateMyFriendOnServer,
			UpdateResultDuplicateLogin,
			UpdateTutorialReward,
			SendInviteMessage,
			UpdateInviteRoomInfo,
			FaildJoinInivteRoom,
			UpdateProductBuys,
			UpdateRecodeData,
			UpdateRaidTimeLimit,
			FailedDeleteFriend,
		};
	}


} // end of namespace

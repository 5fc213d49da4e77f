/*
 * Declares the handler signatures for every call the server makes on this client, as delegate
 * types nested in S2C.Stub, which extends ProudNet's RmiStub. Each delegate takes the sender's
 * HostID and the message's RmiContext first, then that message's own arguments: plain numbers,
 * strings, a Guid, or data types from Defined. The messages cover login and version checks, rooms,
 * matching and match results, in-match deaths and respawns, AI slots, shop, currency and oil,
 * friends, mail, rankings and tank changes. Every handler returns a bool. The set of message IDs
 * this stub accepts comes from GetRmiIDList.
 */
using System;
using Nettention.Proud;
using Nettention.Proud.Serializer; 

namespace S2C
{ 
	// Stub class which can be directly used, or inherited. 
	internal partial class Stub : Nettention.Proud.RmiStub 
	{ 
		 
		/// The delegate of RMI handler function. 
		public delegate bool AIDeadDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot, int killer);

		/// The delegate of RMI handler function. 
		public delegate bool AchieveCompleteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type);

		/// The delegate of RMI handler function. 
		public delegate bool CancelBuyShopResourceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool CancelBuyStarterKitDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool CancelCreateCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool CancelMatchingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int reason);

		/// The delegate of RMI handler function. 
		public delegate bool CancelReadyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int hostID);

		/// The delegate of RMI handler function. 
		public delegate bool CancelSellCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool CancelTankCommandDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool CancelTankCrewChangeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool ChangeRoomAIRankDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiRank);

		/// The delegate of RMI handler function. 
		public delegate bool ChangeRoomInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int leaderID, int maxPoint);

		/// The delegate of RMI handler function. 
		public delegate bool ChangeRoomMapDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mapIndex);

		/// The delegate of RMI handler function. 
		public delegate bool CreateCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.CardInfo info);

		/// The delegate of RMI handler function. 
		public delegate bool DailyRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int date);

		/// The delegate of RMI handler function. 
		public delegate bool DeadDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int deader, int killer);

		/// The delegate of RMI handler function. 
		public delegate bool FaildJoinInivteRoomDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int roomID);

		/// The delegate of RMI handler function. 
		public delegate bool FailedDeleteFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool FailedTankPartReinforceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool IngameBroadcastMessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int targetID, int type);

		/// The delegate of RMI handler function. 
		public delegate bool JoinResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool LeaveRoomDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool LoadCompleteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int hostID);

		/// The delegate of RMI handler function. 
		public delegate bool LoginResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool MatchingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool NotifyMemberLeaveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool PlayMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long time);

		/// The delegate of RMI handler function. 
		public delegate bool ReadyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int hostID);

		/// The delegate of RMI handler function. 
		public delegate bool RegenDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int identifier, int genIndex);

		/// The delegate of RMI handler function. 
		public delegate bool ResultMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.MvpInfo mvp, Defined.ResultInfo result);

		/// The delegate of RMI handler function. 
		public delegate bool ResultVerifyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool RoomAIInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot);

		/// The delegate of RMI handler function. 
		public delegate bool RoomInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite);

		/// The delegate of RMI handler function. 
		public delegate bool RoomMemberInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int hostID, string name, Defined.TankInfo tank, Defined.CardInfo card);

		/// The delegate of RMI handler function. 
		public delegate bool RoomMemberSkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.SkillInfo info);

		/// The delegate of RMI handler function. 
		public delegate bool SendInviteMessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string inviter, int roomID);

		/// The delegate of RMI handler function. 
		public delegate bool SetIdentifierDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int hostID, int identifier);

		/// The delegate of RMI handler function. 
		public delegate bool StartMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string map);

		/// The delegate of RMI handler function. 
		public delegate bool SuccessBuyStarterKitDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short currentMaxOil);

		/// The delegate of RMI handler function. 
		public delegate bool SuccessSellCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateAIIdentifierDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot, int idetifier);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateAIInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot, Defined.AIInfo info);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateAIPlayerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int AIIndex, int type);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateAddFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateBuyShopResourceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int shopIndex);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateCashDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int cash);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateFriendInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.FriendData fData);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateGoldDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int gold);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateInviteRoomInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.InviteData iData);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateMailCountDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int count);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateMailboxDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.MailboxData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateMapDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int map);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateMetalDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.MetalInfo metal);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateMyFriendOnServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.UserPicData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateNicknameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateNoticeDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.NoticeData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateOilDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short oil, long lastTime, short oilMax);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateOilMaxDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short maxCnt);

		/// The delegate of RMI handler function. 
		public delegate bool UpdatePremiumServiceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.PremiumServiceInfo info);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateProductBuysDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int boughtProduct);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRaidTimeLimitDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int addTime);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRankDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int rank);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRankingDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.RankingData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRankingFriendsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.RankingData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRankingOtherPlayerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.RankingData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRankingUserDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.RankingData user);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRecodeDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int target, int value);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateRemoveFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateResultDuplicateLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateSearchIDDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.RankingData data);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateSetNewPasswordDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateTankCommandDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.TankInfo info, int type);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateTankCrewChangeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tankType, System.Guid crewID);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateTankRankDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short tankRank);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateTutorialRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool UpdateWaveInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.WaveData wData);

		/// The delegate of RMI handler function. 
		public delegate bool UserInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.ServerData data);

		/// The delegate of RMI handler function. 
		public delegate bool UserInfoFailDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// The delegate of RMI handler function. 
		public delegate bool VersionReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Defined.VersionInfo ver);

		/// <summary>
		/// Overrides the RmiStub member that reports which RMI IDs this stub takes. The IDs come
		/// from Common.RmiIDList rather than from this class, so adding or removing a message means
		/// changing that list as well as the delegates above.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	} 
}

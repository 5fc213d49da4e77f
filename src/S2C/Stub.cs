/*
 * Gives each server-to-client remote call a public, replaceable handler field on a ProudNet
 * RmiStub subclass, along with two void hooks that take before- and after-invocation summaries.
 * Every field is set by its initializer when a Stub is constructed, before any constructor body
 * runs, so none starts out null. Each default handler takes its arguments, ignores them and
 * returns false. Game code replaces a field with its own lambda or method whose parameters match
 * the field's delegate type: the sender's HostID first, then the RmiContext, then the message's
 * own values in declared order.
 */
using System;
using Nettention.Proud;

namespace S2C
{
	internal partial class Stub : RmiStub
	{
		/// <summary>
		/// Hook typed by RmiStub that receives a BeforeRmiSummary. Unlike the message handlers it
		/// returns void, so a replacement cannot report success or failure through it. The default
		/// body only returns, so leaving it unassigned adds no work.
		/// </summary>
		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = new RmiStub.BeforeRmiInvocationDelegate((BeforeRmiSummary summary) =>
		{
			return;
		});
		/// <summary>
		/// Counterpart hook receiving an AfterRmiSummary. It is also void, and its default does
		/// nothing. The two hooks are independent fields, so replacing one leaves the other as its
		/// no-op default.
		/// </summary>
		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = new RmiStub.AfterRmiInvocationDelegate((AfterRmiSummary summary) =>
		{
			return;
		});
		/// <summary>
		/// First of the message handlers, which are all public fields rather than events, so any
		/// code holding the Stub can overwrite them. Plain assignment replaces the default
		/// outright. Using += instead builds a multicast delegate that still runs the default
		/// first, and C# returns only the last handler's value. For example, adding one handler
		/// that returns true makes the combined result true, and the default's false is thrown
		/// away.
		/// </summary>
		public VersionReqDelegate VersionReq = new VersionReqDelegate((HostID remote, RmiContext rmiContext, global::Defined.VersionInfo ver) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int result reaches the default unread. Any meaning of its values lives only in the
		/// handler that replaces this one.
		/// </summary>
		public JoinResultDelegate JoinResult = new JoinResultDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Same parameter shape as JoinResult, yet the delegate type differs, so a
		/// JoinResultDelegate instance cannot be stored here. A single method with the matching
		/// signature can still be assigned to both fields, because a method group converts to any
		/// delegate type whose signature fits.
		/// </summary>
		public LoginResultDelegate LoginResult = new LoginResultDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The global:: prefix makes Defined resolve from the root namespace, so a type or
		/// namespace named Defined inside S2C could not capture the lookup.
		/// </summary>
		public UserInfoDelegate UserInfo = new UserInfoDelegate((HostID remote, RmiContext rmiContext, global::Defined.ServerData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries no payload beyond the sender and context. A handler learns only that this
		/// message arrived and from which remote.
		/// </summary>
		public UserInfoFailDelegate UserInfoFail = new UserInfoFailDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Also payload-free. A replacement lambda must still declare both parameters, since C#
		/// lambdas cannot leave out delegate parameters.
		/// </summary>
		public MatchingDelegate Matching = new MatchingDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int reason is passed through untouched. The default reads none of its parameters.
		/// </summary>
		public CancelMatchingDelegate CancelMatching = new CancelMatchingDelegate((HostID remote, RmiContext rmiContext, int reason) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Widest signature in the stub: seven payload values after remote and rmiContext. A
		/// replacement must list all nine parameters in this exact order and with these types, even
		/// when it uses only a few of them.
		/// </summary>
		public RoomInfoDelegate RoomInfo = new RoomInfoDelegate((HostID remote, RmiContext rmiContext, int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// A single aiSlot int. The same slot name appears in AIDead, UpdateAIIdentifier and
		/// UpdateAIInfo, so handlers for those can key shared state by it.
		/// </summary>
		public RoomAIInfoDelegate RoomAIInfo = new RoomAIInfoDelegate((HostID remote, RmiContext rmiContext, int aiSlot) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries only leaderID and maxPoint. RoomInfo sends these alongside the map, AI rank and
		/// mode, so a handler that updates room state from this message leaves the other values as
		/// they were.
		/// </summary>
		public ChangeRoomInfoDelegate ChangeRoomInfo = new ChangeRoomInfoDelegate((HostID remote, RmiContext rmiContext, int leaderID, int maxPoint) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Map arrives here as an int index, while StartMatch carries its map as a string. Handler
		/// code should not assume the two share one representation.
		/// </summary>
		public ChangeRoomMapDelegate ChangeRoomMap = new ChangeRoomMapDelegate((HostID remote, RmiContext rmiContext, int mapIndex) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public ChangeRoomAIRankDelegate ChangeRoomAIRank = new ChangeRoomAIRankDelegate((HostID remote, RmiContext rmiContext, int aiRank) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int hostID is message data and is separate from the HostID remote parameter, which
		/// names the sender. The two are different types, so one cannot be passed where the other
		/// is expected without conversion.
		/// </summary>
		public RoomMemberInfoDelegate RoomMemberInfo = new RoomMemberInfoDelegate((HostID remote, RmiContext rmiContext, int hostID, string name, global::Defined.TankInfo tank, global::Defined.CardInfo card) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The whole payload is one Defined.SkillInfo value. Defined.TankInfo and Defined.CardInfo
		/// are also used by RoomMemberInfo, UpdateTankCommand and CreateCard.
		/// </summary>
		public RoomMemberSkillDelegate RoomMemberSkill = new RoomMemberSkillDelegate((HostID remote, RmiContext rmiContext, global::Defined.SkillInfo info) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Pairs an int hostID with an int identifier. Regen and UpdateAIIdentifier also carry
		/// identifier values, so handlers that map identifiers to players or AI slots depend on
		/// this message arriving for each one.
		/// </summary>
		public SetIdentifierDelegate SetIdentifier = new SetIdentifierDelegate((HostID remote, RmiContext rmiContext, int hostID, int identifier) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// No payload. Like every other default it returns false, so nothing happens locally until
		/// a handler is assigned.
		/// </summary>
		public LeaveRoomDelegate LeaveRoom = new LeaveRoomDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public ReadyDelegate Ready = new ReadyDelegate((HostID remote, RmiContext rmiContext, int hostID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelReadyDelegate CancelReady = new CancelReadyDelegate((HostID remote, RmiContext rmiContext, int hostID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The only room or match message whose map is a string. Compare ChangeRoomMap and
		/// UpdateMap, which use int.
		/// </summary>
		public StartMatchDelegate StartMatch = new StartMatchDelegate((HostID remote, RmiContext rmiContext, string map) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public LoadCompleteDelegate LoadComplete = new LoadCompleteDelegate((HostID remote, RmiContext rmiContext, int hostID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The time value is a 64-bit long. Storing it in an int through an explicit cast would
		/// drop its high bits.
		/// </summary>
		public PlayMatchDelegate PlayMatch = new PlayMatchDelegate((HostID remote, RmiContext rmiContext, long time) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Both deader and killer are plain ints. The parameter order decides which is which, so a
		/// replacement lambda that swaps their names still receives the deader first.
		/// </summary>
		public DeadDelegate Dead = new DeadDelegate((HostID remote, RmiContext rmiContext, int deader, int killer) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Same shape as Dead, but the first int is an aiSlot rather than a deader. The delegate
		/// types differ, so one handler method can serve both only through a method group
		/// conversion.
		/// </summary>
		public AIDeadDelegate AIDead = new AIDeadDelegate((HostID remote, RmiContext rmiContext, int aiSlot, int killer) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public RegenDelegate Regen = new RegenDelegate((HostID remote, RmiContext rmiContext, int identifier, int genIndex) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Receives two Defined values, an MvpInfo and a ResultInfo, in that order.
		/// </summary>
		public ResultMatchDelegate ResultMatch = new ResultMatchDelegate((HostID remote, RmiContext rmiContext, global::Defined.MvpInfo mvp, global::Defined.ResultInfo result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public IngameBroadcastMessageDelegate IngameBroadcastMessage = new IngameBroadcastMessageDelegate((HostID remote, RmiContext rmiContext, int targetID, int type) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int date arrives unread by the default.
		/// </summary>
		public DailyRewardDelegate DailyReward = new DailyRewardDelegate((HostID remote, RmiContext rmiContext, int date) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Oil and oilMax are shorts, so they hold only -32768 to 32767, while lastTime is a long.
		/// A replacement must declare exactly short, long and short in that order, or the lambda
		/// will not convert to this delegate type.
		/// </summary>
		public UpdateOilDelegate UpdateOil = new UpdateOilDelegate((HostID remote, RmiContext rmiContext, short oil, long lastTime, short oilMax) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// A single short maxCnt, the same type as UpdateOil's oilMax and SuccessBuyStarterKit's
		/// currentMaxOil.
		/// </summary>
		public UpdateOilMaxDelegate UpdateOilMax = new UpdateOilMaxDelegate((HostID remote, RmiContext rmiContext, short maxCnt) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Gold and cash arrive through separate fields as ints, so each needs its own handler.
		/// </summary>
		public UpdateGoldDelegate UpdateGold = new UpdateGoldDelegate((HostID remote, RmiContext rmiContext, int gold) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateRankDelegate UpdateRank = new UpdateRankDelegate((HostID remote, RmiContext rmiContext, int rank) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateCashDelegate UpdateCash = new UpdateCashDelegate((HostID remote, RmiContext rmiContext, int cash) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The tank rank is a short, while UpdateRank uses int.
		/// </summary>
		public UpdateTankRankDelegate UpdateTankRank = new UpdateTankRankDelegate((HostID remote, RmiContext rmiContext, short tankRank) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateNicknameDelegate UpdateNickname = new UpdateNicknameDelegate((HostID remote, RmiContext rmiContext, string nickname) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// A Defined.TankInfo plus an int type, followed by CancelTankCommand, which carries no
		/// payload.
		/// </summary>
		public UpdateTankCommandDelegate UpdateTankCommand = new UpdateTankCommandDelegate((HostID remote, RmiContext rmiContext, global::Defined.TankInfo info, int type) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateMetalDelegate UpdateMetal = new UpdateMetalDelegate((HostID remote, RmiContext rmiContext, global::Defined.MetalInfo metal) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateMapDelegate UpdateMap = new UpdateMapDelegate((HostID remote, RmiContext rmiContext, int map) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is one Defined.FriendData value.
		/// </summary>
		public UpdateFriendInfoDelegate UpdateFriendInfo = new UpdateFriendInfoDelegate((HostID remote, RmiContext rmiContext, global::Defined.FriendData fData) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelTankCommandDelegate CancelTankCommand = new CancelTankCommandDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// CreateCard hands back a Defined.CardInfo. CancelCreateCard, just below, has no payload
		/// at all.
		/// </summary>
		public CreateCardDelegate CreateCard = new CreateCardDelegate((HostID remote, RmiContext rmiContext, global::Defined.CardInfo info) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelCreateCardDelegate CancelCreateCard = new CancelCreateCardDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// crewID is a System.Guid, a struct, so it arrives as a copied value rather than a
		/// reference.
		/// </summary>
		public UpdateTankCrewChangeDelegate UpdateTankCrewChange = new UpdateTankCrewChangeDelegate((HostID remote, RmiContext rmiContext, int tankType, System.Guid crewID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelTankCrewChangeDelegate CancelTankCrewChange = new CancelTankCrewChangeDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// A lone int type value.
		/// </summary>
		public AchieveCompleteDelegate AchieveComplete = new AchieveCompleteDelegate((HostID remote, RmiContext rmiContext, int type) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries an int shopIndex, while the paired CancelBuyShopResource below carries nothing.
		/// </summary>
		public UpdateBuyShopResourceDelegate UpdateBuyShopResource = new UpdateBuyShopResourceDelegate((HostID remote, RmiContext rmiContext, int shopIndex) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelBuyShopResourceDelegate CancelBuyShopResource = new CancelBuyShopResourceDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Failure messages such as this one carry only remote and context.
		/// </summary>
		public FailedTankPartReinforceDelegate FailedTankPartReinforce = new FailedTankPartReinforceDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public SuccessSellCardDelegate SuccessSellCard = new SuccessSellCardDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelSellCardDelegate CancelSellCard = new CancelSellCardDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is one Defined.NoticeData value.
		/// </summary>
		public UpdateNoticeDataDelegate UpdateNoticeData = new UpdateNoticeDataDelegate((HostID remote, RmiContext rmiContext, global::Defined.NoticeData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries a short currentMaxOil, the same width as UpdateOil's oilMax. CancelBuyStarterKit
		/// follows with no payload.
		/// </summary>
		public SuccessBuyStarterKitDelegate SuccessBuyStarterKit = new SuccessBuyStarterKitDelegate((HostID remote, RmiContext rmiContext, short currentMaxOil) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public CancelBuyStarterKitDelegate CancelBuyStarterKit = new CancelBuyStarterKitDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Takes an int AIIndex and an int type. Lambda parameter names need not match the
		/// delegate's, since only their types and order matter.
		/// </summary>
		public UpdateAIPlayerDelegate UpdateAIPlayer = new UpdateAIPlayerDelegate((HostID remote, RmiContext rmiContext, int AIIndex, int type) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The second parameter is named idetifier as declared. A replacement may call it anything,
		/// because binding is by position.
		/// </summary>
		public UpdateAIIdentifierDelegate UpdateAIIdentifier = new UpdateAIIdentifierDelegate((HostID remote, RmiContext rmiContext, int aiSlot, int idetifier) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Pairs an aiSlot with a Defined.AIInfo.
		/// </summary>
		public UpdateAIInfoDelegate UpdateAIInfo = new UpdateAIInfoDelegate((HostID remote, RmiContext rmiContext, int aiSlot, global::Defined.AIInfo info) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is one Defined.WaveData value.
		/// </summary>
		public UpdateWaveInfoDelegate UpdateWaveInfo = new UpdateWaveInfoDelegate((HostID remote, RmiContext rmiContext, global::Defined.WaveData wData) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Like JoinResult and LoginResult, it reports through a bare int result.
		/// </summary>
		public ResultVerifyDelegate ResultVerify = new ResultVerifyDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Defined.RankingData is also the payload of UpdateRankingUser, UpdateRankingFriends,
		/// UpdateSearchID and UpdateRankingOtherPlayer. One method taking HostID, RmiContext and
		/// RankingData can be assigned to all five fields.
		/// </summary>
		public UpdateRankingDataDelegate UpdateRankingData = new UpdateRankingDataDelegate((HostID remote, RmiContext rmiContext, global::Defined.RankingData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateRankingUserDelegate UpdateRankingUser = new UpdateRankingUserDelegate((HostID remote, RmiContext rmiContext, global::Defined.RankingData user) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateRankingFriendsDelegate UpdateRankingFriends = new UpdateRankingFriendsDelegate((HostID remote, RmiContext rmiContext, global::Defined.RankingData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// No payload.
		/// </summary>
		public NotifyMemberLeaveDelegate NotifyMemberLeave = new NotifyMemberLeaveDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is one Defined.MailboxData value. UpdateMailCount sends a count as a bare
		/// int.
		/// </summary>
		public UpdateMailboxDelegate UpdateMailbox = new UpdateMailboxDelegate((HostID remote, RmiContext rmiContext, global::Defined.MailboxData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateSearchIDDelegate UpdateSearchID = new UpdateSearchIDDelegate((HostID remote, RmiContext rmiContext, global::Defined.RankingData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Adding and removing friends each report an int result through their own field.
		/// FailedDeleteFriend is a separate, payload-free message.
		/// </summary>
		public UpdateAddFriendDelegate UpdateAddFriend = new UpdateAddFriendDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateRemoveFriendDelegate UpdateRemoveFriend = new UpdateRemoveFriendDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateRankingOtherPlayerDelegate UpdateRankingOtherPlayer = new UpdateRankingOtherPlayerDelegate((HostID remote, RmiContext rmiContext, global::Defined.RankingData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// A bare int result, the same shape as the other result messages.
		/// </summary>
		public UpdateSetNewPasswordDelegate UpdateSetNewPassword = new UpdateSetNewPasswordDelegate((HostID remote, RmiContext rmiContext, int result) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		public UpdateMailCountDelegate UpdateMailCount = new UpdateMailCountDelegate((HostID remote, RmiContext rmiContext, int count) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is one Defined.PremiumServiceInfo value.
		/// </summary>
		public UpdatePremiumServiceDelegate UpdatePremiumService = new UpdatePremiumServiceDelegate((HostID remote, RmiContext rmiContext, global::Defined.PremiumServiceInfo info) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is a Defined.UserPicData value.
		/// </summary>
		public UpdateMyFriendOnServerDelegate UpdateMyFriendOnServer = new UpdateMyFriendOnServerDelegate((HostID remote, RmiContext rmiContext, global::Defined.UserPicData data) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// No payload: its arrival is the whole message.
		/// </summary>
		public UpdateResultDuplicateLoginDelegate UpdateResultDuplicateLogin = new UpdateResultDuplicateLoginDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// No payload.
		/// </summary>
		public UpdateTutorialRewardDelegate UpdateTutorialReward = new UpdateTutorialRewardDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries a string inviter and an int roomID. FaildJoinInivteRoom later reports a roomID
		/// of the same type.
		/// </summary>
		public SendInviteMessageDelegate SendInviteMessage = new SendInviteMessageDelegate((HostID remote, RmiContext rmiContext, string inviter, int roomID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The payload is a Defined.InviteData value.
		/// </summary>
		public UpdateInviteRoomInfoDelegate UpdateInviteRoomInfo = new UpdateInviteRoomInfoDelegate((HostID remote, RmiContext rmiContext, global::Defined.InviteData iData) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The member name stands as declared. Its only payload is the int roomID.
		/// </summary>
		public FaildJoinInivteRoomDelegate FaildJoinInivteRoom = new FaildJoinInivteRoomDelegate((HostID remote, RmiContext rmiContext, int roomID) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int boughtProduct reaches the default unread.
		/// </summary>
		public UpdateProductBuysDelegate UpdateProductBuys = new UpdateProductBuysDelegate((HostID remote, RmiContext rmiContext, int boughtProduct) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Carries two ints, target and value, which bind to the handler by position.
		/// </summary>
		public UpdateRecodeDataDelegate UpdateRecodeData = new UpdateRecodeDataDelegate((HostID remote, RmiContext rmiContext, int target, int value) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// The int addTime is passed to the handler as is.
		/// </summary>
		public UpdateRaidTimeLimitDelegate UpdateRaidTimeLimit = new UpdateRaidTimeLimitDelegate((HostID remote, RmiContext rmiContext, int addTime) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});
		/// <summary>
		/// Last handler field. Like the others it holds a false-returning default until game code
		/// assigns its own.
		/// </summary>
		public FailedDeleteFriendDelegate FailedDeleteFriend = new FailedDeleteFriendDelegate((HostID remote, RmiContext rmiContext) =>
		{
			// return true will let the system consider this RMI is correctly invoked. Otherwise the caller will get Nettention.Proud.Error.RmiNotCalledException error.
			return false;
		});

	}
}

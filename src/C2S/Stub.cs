#pragma warning disable 1591

namespace C2S
{
	/// <summary>
	/// Extends the library's RMI receiving base class, which provides the core,
	/// enableNotifyCallFromStub, enableStubProfiling, NotifyCallFromStub and
	/// ShowUnknownHostIDWarning used below. The game assigns one handler per request before
	/// messages arrive. Any request left unassigned keeps its default, which returns false. Routing
	/// depends only on the numeric IDs in Common, so a delegate field is reached only through its
	/// case in ProcessReceivedMessage.
	/// </summary>
	internal class Stub: Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Label strings, one per request. Each is passed to the not-implemented warning, the trace
		/// call, both profiling summaries and the core's post-read check. Changing a string changes
		/// only what those outputs show, because dispatch compares the numeric Common.RmiID_ values
		/// and never these names.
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
		private const string RmiName_ReqeustCompleteRewardVideo = "ReqeustCompleteRewardVideo";
		private const string RmiName_RequestBillingDebug = "RequestBillingDebug";
		private const string RmiName_RequestFriendGift = "RequestFriendGift";
		/// <summary>
		/// Holds the same text as the VersionAsk label, the first request in declaration order.
		/// </summary>
		private const string RmiName_First = RmiName_VersionAsk;
		/// <summary>
		/// Called after a handler returns, and only while enableStubProfiling is on. The summary
		/// holds the RMI ID, name, sender, host tag and the time measured around the handler. It
		/// starts as an empty lambda, so profiling can be turned on without assigning a callback
		/// first.
		/// </summary>
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = new Nettention.Proud.RmiStub.AfterRmiInvocationDelegate( (Nettention.Proud.AfterRmiSummary summary) => {} );
		/// <summary>
		/// Called before a handler runs, and only while enableStubProfiling is on. Its summary has
		/// the same ID, name, sender and host tag as the after-summary but no elapsed time, because
		/// nothing has run yet. The empty default lets the dispatcher call it with no setup.
		/// </summary>
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = new Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate( (Nettention.Proud.BeforeRmiSummary summary) => {} );
		#region VersionAsk
		/// <summary>
		/// Handler shape for a request that carries no data after its ID: only the sender's host ID
		/// and the context built from the received message. Returning true marks the request as
		/// handled. Returning false makes the dispatcher show the not-implemented warning.
		/// </summary>
		public delegate bool VersionAskDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The default returns false, so every VersionAsk raises the not-implemented warning until
		/// the game assigns its own handler. Assigning with = replaces this default. Combining with
		/// += keeps the default in the invocation list, and a multicast delegate returns the result
		/// of the last delegate it calls, so the order in which they were combined decides the
		/// outcome.
		/// </summary>
		public VersionAskDelegate VersionAsk = new VersionAskDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region Login
		/// <summary>
		/// Receives id, pwd, mode and publisher in the order they are read from the message. The
		/// trace replaces pwd with asterisks, so this delegate is the only place this class passes
		/// the password on.
		/// </summary>
		public delegate bool LoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pwd, int mode, int publisher);
		public LoginDelegate Login = new LoginDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pwd, int mode, int publisher) => { return false; });
		#endregion
		#region CheckDuplicateLogin
		/// <summary>
		/// No data beyond the sender: the handler has only remote and the context to work with.
		/// </summary>
		public delegate bool CheckDuplicateLoginDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public CheckDuplicateLoginDelegate CheckDuplicateLogin = new CheckDuplicateLoginDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region CreateCard
		/// <summary>
		/// Receives the single int named type that the CreateCard case decodes.
		/// </summary>
		public delegate bool CreateCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type);
		public CreateCardDelegate CreateCard = new CreateCardDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type) => { return false; });
		#endregion
		#region RequestMatch
		/// <summary>
		/// Receives tanktype and matchtype as ints, then isCreateRoom as a bool, matching the read
		/// order in the RequestMatch case.
		/// </summary>
		public delegate bool RequestMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tanktype, int matchtype, bool isCreateRoom);
		public RequestMatchDelegate RequestMatch = new RequestMatchDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tanktype, int matchtype, bool isCreateRoom) => { return false; });
		#endregion
		#region CancelMatch
		/// <summary>
		/// Argument-free, like RequestReady, CancelReady and LeaveRoom; these delegates differ only
		/// in which request ID reaches them.
		/// </summary>
		public delegate bool CancelMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public CancelMatchDelegate CancelMatch = new CancelMatchDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestReady
		public delegate bool RequestReadyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestReadyDelegate RequestReady = new RequestReadyDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region CancelReady
		public delegate bool CancelReadyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public CancelReadyDelegate CancelReady = new CancelReadyDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region LeaveRoom
		public delegate bool LeaveRoomDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public LeaveRoomDelegate LeaveRoom = new LeaveRoomDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestLoadComplete
		public delegate bool RequestLoadCompleteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestLoadCompleteDelegate RequestLoadComplete = new RequestLoadCompleteDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestDead
		/// <summary>
		/// Receives one int, killer. RequestAIDead carries killer too, but it follows aiSlot there.
		/// </summary>
		public delegate bool RequestDeadDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int killer);
		public RequestDeadDelegate RequestDead = new RequestDeadDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int killer) => { return false; });
		#endregion
		#region RequestTankRepair
		/// <summary>
		/// RequestTankRepair and RequestTankPurchase share this shape, one int named type, so their
		/// handlers can only be told apart by which delegate is called.
		/// </summary>
		public delegate bool RequestTankRepairDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type);
		public RequestTankRepairDelegate RequestTankRepair = new RequestTankRepairDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type) => { return false; });
		#endregion
		#region RequestTankPurchase
		public delegate bool RequestTankPurchaseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type);
		public RequestTankPurchaseDelegate RequestTankPurchase = new RequestTankPurchaseDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type) => { return false; });
		#endregion
		#region RequestTankReinforce
		/// <summary>
		/// Receives tankType and partType as ints, then isGem as a bool, in the order the reinforce
		/// case reads them.
		/// </summary>
		public delegate bool RequestTankReinforceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tankType, int partType, bool isGem);
		public RequestTankReinforceDelegate RequestTankReinforce = new RequestTankReinforceDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tankType, int partType, bool isGem) => { return false; });
		#endregion
		#region RequestTankCrewChange
		/// <summary>
		/// Receives a Guid first and an int second. The message holds them in that order, and the
		/// Guid is decoded before tankType.
		/// </summary>
		public delegate bool RequestTankCrewChangeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid crewID, int tankType);
		public RequestTankCrewChangeDelegate RequestTankCrewChange = new RequestTankCrewChangeDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid crewID, int tankType) => { return false; });
		#endregion
		#region RequestChangeRoomMap
		public delegate bool RequestChangeRoomMapDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mapIndex);
		public RequestChangeRoomMapDelegate RequestChangeRoomMap = new RequestChangeRoomMapDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mapIndex) => { return false; });
		#endregion
		#region RequestChangeRoomAIRank
		public delegate bool RequestChangeRoomAIRankDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiRank);
		public RequestChangeRoomAIRankDelegate RequestChangeRoomAIRank = new RequestChangeRoomAIRankDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiRank) => { return false; });
		#endregion
		#region RequestPurchaseVerification
		/// <summary>
		/// Receives two strings, purchaseData then signature, followed by the int indexPublicKey,
		/// all exactly as decoded. This class checks nothing about their content.
		/// </summary>
		public delegate bool RequestPurchaseVerificationDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey);
		public RequestPurchaseVerificationDelegate RequestPurchaseVerification = new RequestPurchaseVerificationDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey) => { return false; });
		#endregion
		#region RequestBuyShopResource
		/// <summary>
		/// Receives shopIndex and then orderId. RequestBuyPackage uses the same int-then-string
		/// layout under a different ID.
		/// </summary>
		public delegate bool RequestBuyShopResourceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int shopIndex, string orderId);
		public RequestBuyShopResourceDelegate RequestBuyShopResource = new RequestBuyShopResourceDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int shopIndex, string orderId) => { return false; });
		#endregion
		#region RequestSellCard
		/// <summary>
		/// Receives one Guid, cID, decoded as the whole body of the request.
		/// </summary>
		public delegate bool RequestSellCardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid cID);
		public RequestSellCardDelegate RequestSellCard = new RequestSellCardDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid cID) => { return false; });
		#endregion
		#region RequestChangeNickname
		/// <summary>
		/// Receives the nickname string as decoded, with no length or content check in this class.
		/// </summary>
		public delegate bool RequestChangeNicknameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname);
		public RequestChangeNicknameDelegate RequestChangeNickname = new RequestChangeNicknameDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname) => { return false; });
		#endregion
		#region RequestAutoStart
		public delegate bool RequestAutoStartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestAutoStartDelegate RequestAutoStart = new RequestAutoStartDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region SelectSkill
		public delegate bool SelectSkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int skill);
		public SelectSkillDelegate SelectSkill = new SelectSkillDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int skill) => { return false; });
		#endregion
		#region ApplicationPause
		public delegate bool ApplicationPauseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public ApplicationPauseDelegate ApplicationPause = new ApplicationPauseDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestBanPlayer
		/// <summary>
		/// Receives one int, banID.
		/// </summary>
		public delegate bool RequestBanPlayerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int banID);
		public RequestBanPlayerDelegate RequestBanPlayer = new RequestBanPlayerDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int banID) => { return false; });
		#endregion
		#region RequestNoticeData
		public delegate bool RequestNoticeDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestNoticeDataDelegate RequestNoticeData = new RequestNoticeDataDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestBuyPackage
		public delegate bool RequestBuyPackageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int productIndex, string orderId);
		public RequestBuyPackageDelegate RequestBuyPackage = new RequestBuyPackageDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int productIndex, string orderId) => { return false; });
		#endregion
		#region RequestGetRewardItem
		/// <summary>
		/// Receives two ints, type and value. RequestFriendGift also has a type and a value, but
		/// its type is a byte.
		/// </summary>
		public delegate bool RequestGetRewardItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type, int value);
		public RequestGetRewardItemDelegate RequestGetRewardItem = new RequestGetRewardItemDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type, int value) => { return false; });
		#endregion
		#region RequestAddAI
		/// <summary>
		/// RequestAddAI and RequestDeleteAI both take one int aiSlot; only the request ID separates
		/// them.
		/// </summary>
		public delegate bool RequestAddAIDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot);
		public RequestAddAIDelegate RequestAddAI = new RequestAddAIDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot) => { return false; });
		#endregion
		#region RequestInviteFriend
		public delegate bool RequestInviteFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int slot);
		public RequestInviteFriendDelegate RequestInviteFriend = new RequestInviteFriendDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int slot) => { return false; });
		#endregion
		#region RequestDeleteAI
		public delegate bool RequestDeleteAIDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot);
		public RequestDeleteAIDelegate RequestDeleteAI = new RequestDeleteAIDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot) => { return false; });
		#endregion
		#region RequestAIDead
		/// <summary>
		/// Receives aiSlot, killer and tankIndex, three ints in read order. It is the longest of
		/// the int-only payloads.
		/// </summary>
		public delegate bool RequestAIDeadDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot, int killer, int tankIndex);
		public RequestAIDeadDelegate RequestAIDead = new RequestAIDeadDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int aiSlot, int killer, int tankIndex) => { return false; });
		#endregion
		#region RequestRanking
		public delegate bool RequestRankingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int index);
		public RequestRankingDelegate RequestRanking = new RequestRankingDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int index) => { return false; });
		#endregion
		#region RequestMemberLeave
		public delegate bool RequestMemberLeaveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestMemberLeaveDelegate RequestMemberLeave = new RequestMemberLeaveDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestUserMail
		public delegate bool RequestUserMailDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mode);
		public RequestUserMailDelegate RequestUserMail = new RequestUserMailDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mode) => { return false; });
		#endregion
		#region ModeCommand
		/// <summary>
		/// Receives a single int, cmd, with no range check in this class.
		/// </summary>
		public delegate bool ModeCommandDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int cmd);
		public ModeCommandDelegate ModeCommand = new ModeCommandDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int cmd) => { return false; });
		#endregion
		#region RequestSelectMailItem
		/// <summary>
		/// Receives one Guid, mid, read as the whole body of the request.
		/// </summary>
		public delegate bool RequestSelectMailItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid mid);
		public RequestSelectMailItemDelegate RequestSelectMailItem = new RequestSelectMailItemDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid mid) => { return false; });
		#endregion
		#region RequestSearchID
		public delegate bool RequestSearchIDDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string searchID);
		public RequestSearchIDDelegate RequestSearchID = new RequestSearchIDDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string searchID) => { return false; });
		#endregion
		#region RequestAddFriend
		/// <summary>
		/// Receives nickname as a string, then type as an int. The string comes first in the
		/// message.
		/// </summary>
		public delegate bool RequestAddFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname, int type);
		public RequestAddFriendDelegate RequestAddFriend = new RequestAddFriendDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname, int type) => { return false; });
		#endregion
		#region RequestRemoveFriend
		public delegate bool RequestRemoveFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname);
		public RequestRemoveFriendDelegate RequestRemoveFriend = new RequestRemoveFriendDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string nickname) => { return false; });
		#endregion
		#region RequestSetNewPassword
		/// <summary>
		/// Receives the new password string unmasked. Only the trace replaces it with asterisks.
		/// </summary>
		public delegate bool RequestSetNewPasswordDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string password);
		public RequestSetNewPasswordDelegate RequestSetNewPassword = new RequestSetNewPasswordDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string password) => { return false; });
		#endregion
		#region RequestMyFriendOnServer
		public delegate bool RequestMyFriendOnServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestMyFriendOnServerDelegate RequestMyFriendOnServer = new RequestMyFriendOnServerDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region ClearTutorial
		public delegate bool ClearTutorialDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type);
		public ClearTutorialDelegate ClearTutorial = new ClearTutorialDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int type) => { return false; });
		#endregion
		#region NotifyStageGenInfo
		/// <summary>
		/// Receives a byte index, so its C# type limits it to 0 through 255, followed by a bool.
		/// </summary>
		public delegate bool NotifyStageGenInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte index, bool isUseble);
		public NotifyStageGenInfoDelegate NotifyStageGenInfo = new NotifyStageGenInfoDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte index, bool isUseble) => { return false; });
		#endregion
		#region RequestUpdateFriendInfo
		public delegate bool RequestUpdateFriendInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestUpdateFriendInfoDelegate RequestUpdateFriendInfo = new RequestUpdateFriendInfoDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestPlayerInvite
		/// <summary>
		/// Receives one Guid, fID.
		/// </summary>
		public delegate bool RequestPlayerInviteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid fID);
		public RequestPlayerInviteDelegate RequestPlayerInvite = new RequestPlayerInviteDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid fID) => { return false; });
		#endregion
		#region AcceptInvite
		/// <summary>
		/// Receives roomID and then tankType, both ints.
		/// </summary>
		public delegate bool AcceptInviteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int roomID, int tankType);
		public AcceptInviteDelegate AcceptInvite = new AcceptInviteDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int roomID, int tankType) => { return false; });
		#endregion
		#region RequestInviteRoomInfo
		public delegate bool RequestInviteRoomInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public RequestInviteRoomInfoDelegate RequestInviteRoomInfo = new RequestInviteRoomInfoDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region ReqeustCompleteRewardVideo
		public delegate bool ReqeustCompleteRewardVideoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public ReqeustCompleteRewardVideoDelegate ReqeustCompleteRewardVideo = new ReqeustCompleteRewardVideoDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; });
		#endregion
		#region RequestBillingDebug
		/// <summary>
		/// Receives five strings in the order fileName, functionName, functionLocation, time and
		/// data. Time arrives as text, and nothing here parses it.
		/// </summary>
		public delegate bool RequestBillingDebugDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fileName, string functionName, string functionLocation, string time, string data);
		public RequestBillingDebugDelegate RequestBillingDebug = new RequestBillingDebugDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fileName, string functionName, string functionLocation, string time, string data) => { return false; });
		#endregion
		#region RequestFriendGift
		/// <summary>
		/// Receives a Guid, then a byte, then an int. This is the only request that mixes all three
		/// of those types.
		/// </summary>
		public delegate bool RequestFriendGiftDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetID, byte type, int value);
		public RequestFriendGiftDelegate RequestFriendGift = new RequestFriendGiftDelegate((Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetID, byte type, int value) => { return false; });
		#endregion
		/// <summary>
		/// Handles one received message. It returns true when the leading ID matched a request here
		/// and that request's handler was called, whatever the handler returned. It returns false
		/// when the ID cannot be read or matches none of these requests. pa supplies the sender and
		/// the relay, encryption and compression details. hostTag is passed unchanged into every
		/// context and summary.
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			// Read once here and passed to every handler and summary. Each context below reads the
			// same property again for its sentFrom field.
			Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A message without a known sender only triggers a warning. Processing continues, and
			// the handler still receives HostID_None as remote.
			if( remote == Nettention.Proud.HostID.HostID_None )
			{
				ShowUnknownHostIDWarning(remote);
			}
			// The message is consumed in sequence: each read advances ReadOffset, so the order of
			// the reads defines the layout on the wire. The message holds no field names.
			Nettention.Proud.Message packet = pa.ReadOnlyMessage;
			// Position before the ID, kept so the default branch can put an unrecognised message
			// back exactly as it was on entry.
			int savedReadOffset = packet.ReadOffset;
			Nettention.Proud.RmiID rmiID = 0;
			// If the ID cannot be read, the method returns false at once and no handler, trace or
			// callback runs.
			if (!packet.Read(out rmiID))
				return false;
			// Every case follows the same sequence: build the context, decode the arguments, run
			// the post-read check, add the optional trace and the optional before-callback, make
			// the timed handler call, warn on false, then run the optional after-callback. The
			// braces around each case give its locals their own scope, which is why names such as
			// rmiContext, type and result can repeat.
			switch( rmiID )
			{
			// VersionAsk carries nothing after the ID, so the post-read check follows the context
			// setup directly.
			case Common.RmiID_VersionAsk:
			{
				// Each message gets a new context recording the sender, whether it was relayed,
				// the host tag, and the encryption and compression modes it arrived with, so a
				// handler can inspect how the request was delivered.
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				// Runs after every argument has been read and before anything is reported or
				// called, so the core sees the packet at its final read position together with the
				// request name.
				base.core.PostCheckReadMessage(packet, RmiName_VersionAsk);
				// Tracing runs only when the base flag is set. With no arguments the trace text
				// stays empty, so the ID and name alone identify the call.
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_VersionAsk, RmiName_VersionAsk, strNotifyCallFromStub);
				}

				// The before-summary is built and sent only while profiling is on. It is created
				// new each time, so a callback that keeps it does not see later calls overwrite
				// it.
				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_VersionAsk;
					beforeRmiInfo.rmiName = RmiName_VersionAsk;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				// The start time is taken even when profiling is off, and after the
				// before-callback, so the callback's own work is not counted in the handler's
				// time.
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// Calls whichever delegate is assigned at this moment. If it throws, the exception
				// leaves this method before the warning, the after-callback and the return true.
				bool result = VersionAsk( remote,rmiContext );
				// The dispatcher reads false only as "not implemented" and still returns true for
				// the message. The warning call falls inside the timed span, so its cost is
				// included in elapsedTime.
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_VersionAsk );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_VersionAsk;
					afterRmiInfo.rmiName = RmiName_VersionAsk;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					// Elapsed time is the difference between two GetTimeMs readings. For example,
					// a start of 1000 and an end of 1012 record 12.
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				// Leaving the switch reaches the final return true, the same for every matched
				// request.
				break;
			}
			// Login carries four values after the ID: two strings, then two ints.
			case Common.RmiID_Login:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string id;
				// The reads for id, pwd, mode and publisher must keep the order the sender writes
				// them in. Swapping two reads would give each variable the other's bytes, or
				// misread a string as an int, because the message holds no field names.
				Nettention.Proud.Marshaler.Read(packet, out id);
				string pwd;
				Nettention.Proud.Marshaler.Read(packet, out pwd);
				int mode;
				Nettention.Proud.Marshaler.Read(packet, out mode);
				int publisher;
				Nettention.Proud.Marshaler.Read(packet, out publisher);
				// Checked only once all four values have been consumed, so the check sees the read
				// position after publisher.
				base.core.PostCheckReadMessage(packet, RmiName_Login);
				if( enableNotifyCallFromStub )
				{
					// The trace writes four asterisks where pwd belongs, which keeps the password
					// text out of it. For id abc, mode 2 and publisher 1 the trace is
					// abc,****,2,1, with a comma after the last value too.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += id.ToString()+",";
					strNotifyCallFromStub += "****"+",";
					strNotifyCallFromStub += mode.ToString()+",";
					strNotifyCallFromStub += publisher.ToString()+",";
					NotifyCallFromStub(Common.RmiID_Login, RmiName_Login, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_Login;
					beforeRmiInfo.rmiName = RmiName_Login;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// The handler receives pwd exactly as decoded. Only the trace text differs from
				// what the handler gets.
				bool result = Login( remote,rmiContext,id,pwd,mode,publisher );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_Login );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_Login;
					afterRmiInfo.rmiName = RmiName_Login;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// CheckDuplicateLogin has no payload, so the handler knows who asked only from remote
			// and the context.
			case Common.RmiID_CheckDuplicateLogin:
			{
				// Built the same way as in every other case. The context never contains argument
				// values, only delivery details.
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_CheckDuplicateLogin);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_CheckDuplicateLogin, RmiName_CheckDuplicateLogin, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_CheckDuplicateLogin;
					beforeRmiInfo.rmiName = RmiName_CheckDuplicateLogin;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = CheckDuplicateLogin( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_CheckDuplicateLogin );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_CheckDuplicateLogin;
					afterRmiInfo.rmiName = RmiName_CheckDuplicateLogin;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// CreateCard carries a single int after the ID.
			case Common.RmiID_CreateCard:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int type;
				// One four-byte-typed value named type. Nothing in this class limits its range, so
				// any int reaches the handler.
				Nettention.Proud.Marshaler.Read(packet, out type);
				base.core.PostCheckReadMessage(packet, RmiName_CreateCard);
				if( enableNotifyCallFromStub )
				{
					// Each traced value is followed by a comma, so type 5 produces the text 5,
					// with the comma included.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += type.ToString()+",";
					NotifyCallFromStub(Common.RmiID_CreateCard, RmiName_CreateCard, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_CreateCard;
					beforeRmiInfo.rmiName = RmiName_CreateCard;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = CreateCard( remote,rmiContext,type );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_CreateCard );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_CreateCard;
					afterRmiInfo.rmiName = RmiName_CreateCard;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestMatch carries two ints and a bool, and the bool comes last.
			case Common.RmiID_RequestMatch:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int tanktype;
				Nettention.Proud.Marshaler.Read(packet, out tanktype);
				int matchtype;
				Nettention.Proud.Marshaler.Read(packet, out matchtype);
				bool isCreateRoom;
				// isCreateRoom is read last because the sender writes it last. Reading it earlier
				// would take one of the int values' bytes instead.
				Nettention.Proud.Marshaler.Read(packet, out isCreateRoom);
				base.core.PostCheckReadMessage(packet, RmiName_RequestMatch);
				if( enableNotifyCallFromStub )
				{
					// bool.ToString gives True or False, so tanktype 3, matchtype 1 and
					// isCreateRoom true trace as 3,1,True, with a trailing comma.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += tanktype.ToString()+",";
					strNotifyCallFromStub += matchtype.ToString()+",";
					strNotifyCallFromStub += isCreateRoom.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestMatch, RmiName_RequestMatch, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestMatch;
					beforeRmiInfo.rmiName = RmiName_RequestMatch;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// Arguments reach the handler in the same order they were read, after remote and
				// the context.
				bool result = RequestMatch( remote,rmiContext,tanktype,matchtype,isCreateRoom );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestMatch );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestMatch;
					afterRmiInfo.rmiName = RmiName_RequestMatch;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// CancelMatch has no payload. Its handling matches RequestMatch up to the decoding
			// step, which is simply absent.
			case Common.RmiID_CancelMatch:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_CancelMatch);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_CancelMatch, RmiName_CancelMatch, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_CancelMatch;
					beforeRmiInfo.rmiName = RmiName_CancelMatch;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = CancelMatch( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_CancelMatch );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_CancelMatch;
					afterRmiInfo.rmiName = RmiName_CancelMatch;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestReady is argument-free. Only the ID tells it apart from CancelReady.
			case Common.RmiID_RequestReady:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestReady);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestReady, RmiName_RequestReady, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestReady;
					beforeRmiInfo.rmiName = RmiName_RequestReady;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestReady( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestReady );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestReady;
					afterRmiInfo.rmiName = RmiName_RequestReady;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// CancelReady carries nothing after the ID, the same layout as RequestReady.
			case Common.RmiID_CancelReady:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_CancelReady);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_CancelReady, RmiName_CancelReady, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_CancelReady;
					beforeRmiInfo.rmiName = RmiName_CancelReady;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = CancelReady( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_CancelReady );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_CancelReady;
					afterRmiInfo.rmiName = RmiName_CancelReady;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// LeaveRoom has no payload. The handler identifies the leaving client by remote.
			case Common.RmiID_LeaveRoom:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_LeaveRoom);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_LeaveRoom, RmiName_LeaveRoom, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_LeaveRoom;
					beforeRmiInfo.rmiName = RmiName_LeaveRoom;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = LeaveRoom( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_LeaveRoom );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_LeaveRoom;
					afterRmiInfo.rmiName = RmiName_LeaveRoom;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestLoadComplete carries no data, so the trace, if on, passes an empty argument
			// string.
			case Common.RmiID_RequestLoadComplete:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestLoadComplete);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestLoadComplete, RmiName_RequestLoadComplete, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestLoadComplete;
					beforeRmiInfo.rmiName = RmiName_RequestLoadComplete;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestLoadComplete( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestLoadComplete );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestLoadComplete;
					afterRmiInfo.rmiName = RmiName_RequestLoadComplete;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestDead carries one int, killer.
			case Common.RmiID_RequestDead:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int killer;
				// Killer is the only value read. A message carrying more bytes reaches the
				// post-read check with those bytes still unread.
				Nettention.Proud.Marshaler.Read(packet, out killer);
				base.core.PostCheckReadMessage(packet, RmiName_RequestDead);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += killer.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestDead, RmiName_RequestDead, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestDead;
					beforeRmiInfo.rmiName = RmiName_RequestDead;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestDead( remote,rmiContext,killer );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestDead );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestDead;
					afterRmiInfo.rmiName = RmiName_RequestDead;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestTankRepair reads a single int named type.
			case Common.RmiID_RequestTankRepair:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int type;
				Nettention.Proud.Marshaler.Read(packet, out type);
				base.core.PostCheckReadMessage(packet, RmiName_RequestTankRepair);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// Type 4, for example, traces as 4, and the handler receives 4 unchanged.
					strNotifyCallFromStub += type.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestTankRepair, RmiName_RequestTankRepair, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestTankRepair;
					beforeRmiInfo.rmiName = RmiName_RequestTankRepair;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestTankRepair( remote,rmiContext,type );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestTankRepair );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestTankRepair;
					afterRmiInfo.rmiName = RmiName_RequestTankRepair;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestTankPurchase has the same one-int payload as RequestTankRepair. Only the ID
			// selects which of the two handlers runs.
			case Common.RmiID_RequestTankPurchase:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int type;
				Nettention.Proud.Marshaler.Read(packet, out type);
				base.core.PostCheckReadMessage(packet, RmiName_RequestTankPurchase);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += type.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestTankPurchase, RmiName_RequestTankPurchase, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestTankPurchase;
					beforeRmiInfo.rmiName = RmiName_RequestTankPurchase;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestTankPurchase( remote,rmiContext,type );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestTankPurchase );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestTankPurchase;
					afterRmiInfo.rmiName = RmiName_RequestTankPurchase;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestTankReinforce carries two ints followed by a bool.
			case Common.RmiID_RequestTankReinforce:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int tankType;
				Nettention.Proud.Marshaler.Read(packet, out tankType);
				int partType;
				Nettention.Proud.Marshaler.Read(packet, out partType);
				bool isGem;
				// isGem is decoded last. With tankType 2, partType 4 and isGem false, the trace
				// reads 2,4,False,.
				Nettention.Proud.Marshaler.Read(packet, out isGem);
				base.core.PostCheckReadMessage(packet, RmiName_RequestTankReinforce);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += tankType.ToString()+",";
					strNotifyCallFromStub += partType.ToString()+",";
					strNotifyCallFromStub += isGem.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestTankReinforce, RmiName_RequestTankReinforce, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestTankReinforce;
					beforeRmiInfo.rmiName = RmiName_RequestTankReinforce;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestTankReinforce( remote,rmiContext,tankType,partType,isGem );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestTankReinforce );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestTankReinforce;
					afterRmiInfo.rmiName = RmiName_RequestTankReinforce;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestTankCrewChange starts with a Guid, not an int.
			case Common.RmiID_RequestTankCrewChange:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				System.Guid crewID;
				// The Guid must be read before tankType because it comes first in the message.
				// Reading the int first would take part of the Guid's bytes.
				Nettention.Proud.Marshaler.Read(packet, out crewID);
				int tankType;
				Nettention.Proud.Marshaler.Read(packet, out tankType);
				base.core.PostCheckReadMessage(packet, RmiName_RequestTankCrewChange);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// Guid.ToString with no format gives the 36-character hyphenated form, so the
					// trace is that text, a comma, the tankType and another comma.
					strNotifyCallFromStub += crewID.ToString()+",";
					strNotifyCallFromStub += tankType.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestTankCrewChange, RmiName_RequestTankCrewChange, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestTankCrewChange;
					beforeRmiInfo.rmiName = RmiName_RequestTankCrewChange;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestTankCrewChange( remote,rmiContext,crewID,tankType );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestTankCrewChange );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestTankCrewChange;
					afterRmiInfo.rmiName = RmiName_RequestTankCrewChange;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestChangeRoomMap carries one int, mapIndex.
			case Common.RmiID_RequestChangeRoomMap:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int mapIndex;
				Nettention.Proud.Marshaler.Read(packet, out mapIndex);
				base.core.PostCheckReadMessage(packet, RmiName_RequestChangeRoomMap);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// mapIndex 3 traces as 3,. This class passes the value on without checking it
					// against any map list.
					strNotifyCallFromStub += mapIndex.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestChangeRoomMap, RmiName_RequestChangeRoomMap, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestChangeRoomMap;
					beforeRmiInfo.rmiName = RmiName_RequestChangeRoomMap;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestChangeRoomMap( remote,rmiContext,mapIndex );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestChangeRoomMap );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestChangeRoomMap;
					afterRmiInfo.rmiName = RmiName_RequestChangeRoomMap;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestChangeRoomAIRank carries one int, aiRank.
			case Common.RmiID_RequestChangeRoomAIRank:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int aiRank;
				Nettention.Proud.Marshaler.Read(packet, out aiRank);
				base.core.PostCheckReadMessage(packet, RmiName_RequestChangeRoomAIRank);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += aiRank.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestChangeRoomAIRank, RmiName_RequestChangeRoomAIRank, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestChangeRoomAIRank;
					beforeRmiInfo.rmiName = RmiName_RequestChangeRoomAIRank;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// The handler gets aiRank exactly as sent. No range is enforced here.
				bool result = RequestChangeRoomAIRank( remote,rmiContext,aiRank );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestChangeRoomAIRank );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestChangeRoomAIRank;
					afterRmiInfo.rmiName = RmiName_RequestChangeRoomAIRank;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestPurchaseVerification carries two strings followed by an int.
			case Common.RmiID_RequestPurchaseVerification:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string purchaseData;
				Nettention.Proud.Marshaler.Read(packet, out purchaseData);
				string signature;
				Nettention.Proud.Marshaler.Read(packet, out signature);
				int indexPublicKey;
				// indexPublicKey is read after both strings, so a string read that went wrong
				// would leave this int misread as well.
				Nettention.Proud.Marshaler.Read(packet, out indexPublicKey);
				base.core.PostCheckReadMessage(packet, RmiName_RequestPurchaseVerification);
				if( enableNotifyCallFromStub )
				{
					// The trace joins purchaseData, signature and indexPublicKey in that order,
					// each followed by a comma.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += purchaseData.ToString()+",";
					strNotifyCallFromStub += signature.ToString()+",";
					strNotifyCallFromStub += indexPublicKey.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestPurchaseVerification, RmiName_RequestPurchaseVerification, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestPurchaseVerification;
					beforeRmiInfo.rmiName = RmiName_RequestPurchaseVerification;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// All three values reach the handler as decoded. Any check of their content
				// belongs to the handler.
				bool result = RequestPurchaseVerification( remote,rmiContext,purchaseData,signature,indexPublicKey );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestPurchaseVerification );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestPurchaseVerification;
					afterRmiInfo.rmiName = RmiName_RequestPurchaseVerification;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestBuyShopResource carries an int, then a string.
			case Common.RmiID_RequestBuyShopResource:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int shopIndex;
				Nettention.Proud.Marshaler.Read(packet, out shopIndex);
				string orderId;
				// orderId is read after shopIndex, matching its position in the message.
				Nettention.Proud.Marshaler.Read(packet, out orderId);
				base.core.PostCheckReadMessage(packet, RmiName_RequestBuyShopResource);
				if( enableNotifyCallFromStub )
				{
					// shopIndex 12 with orderId A1 traces as 12,A1,.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += shopIndex.ToString()+",";
					strNotifyCallFromStub += orderId.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestBuyShopResource, RmiName_RequestBuyShopResource, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestBuyShopResource;
					beforeRmiInfo.rmiName = RmiName_RequestBuyShopResource;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestBuyShopResource( remote,rmiContext,shopIndex,orderId );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestBuyShopResource );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestBuyShopResource;
					afterRmiInfo.rmiName = RmiName_RequestBuyShopResource;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestSellCard carries a single Guid, cID.
			case Common.RmiID_RequestSellCard:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				System.Guid cID;
				Nettention.Proud.Marshaler.Read(packet, out cID);
				base.core.PostCheckReadMessage(packet, RmiName_RequestSellCard);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// The trace holds the Guid in hyphenated text followed by a comma.
					strNotifyCallFromStub += cID.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestSellCard, RmiName_RequestSellCard, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestSellCard;
					beforeRmiInfo.rmiName = RmiName_RequestSellCard;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestSellCard( remote,rmiContext,cID );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestSellCard );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestSellCard;
					afterRmiInfo.rmiName = RmiName_RequestSellCard;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestChangeNickname carries one string.
			case Common.RmiID_RequestChangeNickname:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string nickname;
				Nettention.Proud.Marshaler.Read(packet, out nickname);
				base.core.PostCheckReadMessage(packet, RmiName_RequestChangeNickname);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// The nickname appears in the trace as received, followed by a comma. Nothing
					// else is added.
					strNotifyCallFromStub += nickname.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestChangeNickname, RmiName_RequestChangeNickname, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestChangeNickname;
					beforeRmiInfo.rmiName = RmiName_RequestChangeNickname;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestChangeNickname( remote,rmiContext,nickname );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestChangeNickname );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestChangeNickname;
					afterRmiInfo.rmiName = RmiName_RequestChangeNickname;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestAutoStart has no payload beyond the ID.
			case Common.RmiID_RequestAutoStart:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestAutoStart);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestAutoStart, RmiName_RequestAutoStart, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestAutoStart;
					beforeRmiInfo.rmiName = RmiName_RequestAutoStart;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestAutoStart( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestAutoStart );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestAutoStart;
					afterRmiInfo.rmiName = RmiName_RequestAutoStart;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// SelectSkill carries one int, skill.
			case Common.RmiID_SelectSkill:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int skill;
				Nettention.Proud.Marshaler.Read(packet, out skill);
				base.core.PostCheckReadMessage(packet, RmiName_SelectSkill);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += skill.ToString()+",";
					NotifyCallFromStub(Common.RmiID_SelectSkill, RmiName_SelectSkill, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_SelectSkill;
					beforeRmiInfo.rmiName = RmiName_SelectSkill;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// The handler receives skill as decoded, after remote and the context.
				bool result = SelectSkill( remote,rmiContext,skill );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_SelectSkill );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_SelectSkill;
					afterRmiInfo.rmiName = RmiName_SelectSkill;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// ApplicationPause carries nothing after the ID, so only the sender tells the handler
			// which client paused.
			case Common.RmiID_ApplicationPause:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_ApplicationPause);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_ApplicationPause, RmiName_ApplicationPause, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_ApplicationPause;
					beforeRmiInfo.rmiName = RmiName_ApplicationPause;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = ApplicationPause( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_ApplicationPause );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_ApplicationPause;
					afterRmiInfo.rmiName = RmiName_ApplicationPause;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestBanPlayer carries one int, banID.
			case Common.RmiID_RequestBanPlayer:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int banID;
				Nettention.Proud.Marshaler.Read(packet, out banID);
				base.core.PostCheckReadMessage(packet, RmiName_RequestBanPlayer);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// banID 9 traces as 9,.
					strNotifyCallFromStub += banID.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestBanPlayer, RmiName_RequestBanPlayer, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestBanPlayer;
					beforeRmiInfo.rmiName = RmiName_RequestBanPlayer;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestBanPlayer( remote,rmiContext,banID );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestBanPlayer );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestBanPlayer;
					afterRmiInfo.rmiName = RmiName_RequestBanPlayer;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestNoticeData has no payload.
			case Common.RmiID_RequestNoticeData:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestNoticeData);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestNoticeData, RmiName_RequestNoticeData, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestNoticeData;
					beforeRmiInfo.rmiName = RmiName_RequestNoticeData;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestNoticeData( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestNoticeData );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestNoticeData;
					afterRmiInfo.rmiName = RmiName_RequestNoticeData;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestBuyPackage uses the same int-then-string layout as RequestBuyShopResource.
			case Common.RmiID_RequestBuyPackage:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int productIndex;
				Nettention.Proud.Marshaler.Read(packet, out productIndex);
				string orderId;
				// orderId comes second, after productIndex.
				Nettention.Proud.Marshaler.Read(packet, out orderId);
				base.core.PostCheckReadMessage(packet, RmiName_RequestBuyPackage);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += productIndex.ToString()+",";
					strNotifyCallFromStub += orderId.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestBuyPackage, RmiName_RequestBuyPackage, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestBuyPackage;
					beforeRmiInfo.rmiName = RmiName_RequestBuyPackage;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// productIndex and orderId are passed on in read order.
				bool result = RequestBuyPackage( remote,rmiContext,productIndex,orderId );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestBuyPackage );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestBuyPackage;
					afterRmiInfo.rmiName = RmiName_RequestBuyPackage;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestGetRewardItem carries two ints, type and value.
			case Common.RmiID_RequestGetRewardItem:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int type;
				Nettention.Proud.Marshaler.Read(packet, out type);
				int value;
				// value is read after type. Both are full ints here, unlike RequestFriendGift,
				// whose type is a byte.
				Nettention.Proud.Marshaler.Read(packet, out value);
				base.core.PostCheckReadMessage(packet, RmiName_RequestGetRewardItem);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// type 1 and value 50 trace as 1,50,.
					strNotifyCallFromStub += type.ToString()+",";
					strNotifyCallFromStub += value.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestGetRewardItem, RmiName_RequestGetRewardItem, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestGetRewardItem;
					beforeRmiInfo.rmiName = RmiName_RequestGetRewardItem;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestGetRewardItem( remote,rmiContext,type,value );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestGetRewardItem );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestGetRewardItem;
					afterRmiInfo.rmiName = RmiName_RequestGetRewardItem;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestAddAI carries one int, aiSlot.
			case Common.RmiID_RequestAddAI:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int aiSlot;
				Nettention.Proud.Marshaler.Read(packet, out aiSlot);
				base.core.PostCheckReadMessage(packet, RmiName_RequestAddAI);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += aiSlot.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestAddAI, RmiName_RequestAddAI, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestAddAI;
					beforeRmiInfo.rmiName = RmiName_RequestAddAI;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestAddAI( remote,rmiContext,aiSlot );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestAddAI );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestAddAI;
					afterRmiInfo.rmiName = RmiName_RequestAddAI;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestInviteFriend carries one int, slot.
			case Common.RmiID_RequestInviteFriend:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int slot;
				Nettention.Proud.Marshaler.Read(packet, out slot);
				base.core.PostCheckReadMessage(packet, RmiName_RequestInviteFriend);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// slot 2 traces as 2,.
					strNotifyCallFromStub += slot.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestInviteFriend, RmiName_RequestInviteFriend, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestInviteFriend;
					beforeRmiInfo.rmiName = RmiName_RequestInviteFriend;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestInviteFriend( remote,rmiContext,slot );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestInviteFriend );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestInviteFriend;
					afterRmiInfo.rmiName = RmiName_RequestInviteFriend;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestDeleteAI carries one int, aiSlot, the same layout as RequestAddAI.
			case Common.RmiID_RequestDeleteAI:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int aiSlot;
				Nettention.Proud.Marshaler.Read(packet, out aiSlot);
				base.core.PostCheckReadMessage(packet, RmiName_RequestDeleteAI);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += aiSlot.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestDeleteAI, RmiName_RequestDeleteAI, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestDeleteAI;
					beforeRmiInfo.rmiName = RmiName_RequestDeleteAI;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestDeleteAI( remote,rmiContext,aiSlot );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestDeleteAI );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestDeleteAI;
					afterRmiInfo.rmiName = RmiName_RequestDeleteAI;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestAIDead carries three ints: aiSlot, killer and tankIndex.
			case Common.RmiID_RequestAIDead:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int aiSlot;
				Nettention.Proud.Marshaler.Read(packet, out aiSlot);
				int killer;
				Nettention.Proud.Marshaler.Read(packet, out killer);
				int tankIndex;
				// tankIndex is read last. The three reads must keep this order because all three
				// are ints, and a swap would pass the wrong values with no error.
				Nettention.Proud.Marshaler.Read(packet, out tankIndex);
				base.core.PostCheckReadMessage(packet, RmiName_RequestAIDead);
				if( enableNotifyCallFromStub )
				{
					// aiSlot 1, killer 2 and tankIndex 6 trace as 1,2,6,.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += aiSlot.ToString()+",";
					strNotifyCallFromStub += killer.ToString()+",";
					strNotifyCallFromStub += tankIndex.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestAIDead, RmiName_RequestAIDead, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestAIDead;
					beforeRmiInfo.rmiName = RmiName_RequestAIDead;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestAIDead( remote,rmiContext,aiSlot,killer,tankIndex );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestAIDead );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestAIDead;
					afterRmiInfo.rmiName = RmiName_RequestAIDead;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestRanking carries one int, index.
			case Common.RmiID_RequestRanking:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int index;
				Nettention.Proud.Marshaler.Read(packet, out index);
				base.core.PostCheckReadMessage(packet, RmiName_RequestRanking);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += index.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestRanking, RmiName_RequestRanking, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestRanking;
					beforeRmiInfo.rmiName = RmiName_RequestRanking;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestRanking( remote,rmiContext,index );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestRanking );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestRanking;
					afterRmiInfo.rmiName = RmiName_RequestRanking;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestMemberLeave has no payload.
			case Common.RmiID_RequestMemberLeave:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestMemberLeave);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestMemberLeave, RmiName_RequestMemberLeave, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestMemberLeave;
					beforeRmiInfo.rmiName = RmiName_RequestMemberLeave;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestMemberLeave( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestMemberLeave );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestMemberLeave;
					afterRmiInfo.rmiName = RmiName_RequestMemberLeave;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestUserMail carries one int, mode.
			case Common.RmiID_RequestUserMail:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int mode;
				Nettention.Proud.Marshaler.Read(packet, out mode);
				base.core.PostCheckReadMessage(packet, RmiName_RequestUserMail);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// mode 0 traces as 0,.
					strNotifyCallFromStub += mode.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestUserMail, RmiName_RequestUserMail, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestUserMail;
					beforeRmiInfo.rmiName = RmiName_RequestUserMail;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestUserMail( remote,rmiContext,mode );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestUserMail );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestUserMail;
					afterRmiInfo.rmiName = RmiName_RequestUserMail;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// ModeCommand carries one int, cmd.
			case Common.RmiID_ModeCommand:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int cmd;
				Nettention.Proud.Marshaler.Read(packet, out cmd);
				base.core.PostCheckReadMessage(packet, RmiName_ModeCommand);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += cmd.ToString()+",";
					NotifyCallFromStub(Common.RmiID_ModeCommand, RmiName_ModeCommand, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_ModeCommand;
					beforeRmiInfo.rmiName = RmiName_ModeCommand;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// cmd is passed through unchanged. The handler decides what each value means.
				bool result = ModeCommand( remote,rmiContext,cmd );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_ModeCommand );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_ModeCommand;
					afterRmiInfo.rmiName = RmiName_ModeCommand;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestSelectMailItem carries one Guid, mid.
			case Common.RmiID_RequestSelectMailItem:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				System.Guid mid;
				Nettention.Proud.Marshaler.Read(packet, out mid);
				base.core.PostCheckReadMessage(packet, RmiName_RequestSelectMailItem);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// The trace shows mid in hyphenated form, then a comma.
					strNotifyCallFromStub += mid.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestSelectMailItem, RmiName_RequestSelectMailItem, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestSelectMailItem;
					beforeRmiInfo.rmiName = RmiName_RequestSelectMailItem;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestSelectMailItem( remote,rmiContext,mid );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestSelectMailItem );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestSelectMailItem;
					afterRmiInfo.rmiName = RmiName_RequestSelectMailItem;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestSearchID carries one string, searchID.
			case Common.RmiID_RequestSearchID:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string searchID;
				Nettention.Proud.Marshaler.Read(packet, out searchID);
				base.core.PostCheckReadMessage(packet, RmiName_RequestSearchID);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// searchID is written into the trace as received.
					strNotifyCallFromStub += searchID.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestSearchID, RmiName_RequestSearchID, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestSearchID;
					beforeRmiInfo.rmiName = RmiName_RequestSearchID;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestSearchID( remote,rmiContext,searchID );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestSearchID );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestSearchID;
					afterRmiInfo.rmiName = RmiName_RequestSearchID;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestAddFriend carries a string, then an int.
			case Common.RmiID_RequestAddFriend:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string nickname;
				Nettention.Proud.Marshaler.Read(packet, out nickname);
				int type;
				// type follows nickname in the message, so it is read second.
				Nettention.Proud.Marshaler.Read(packet, out type);
				base.core.PostCheckReadMessage(packet, RmiName_RequestAddFriend);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// nickname Kim with type 1 traces as Kim,1,.
					strNotifyCallFromStub += nickname.ToString()+",";
					strNotifyCallFromStub += type.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestAddFriend, RmiName_RequestAddFriend, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestAddFriend;
					beforeRmiInfo.rmiName = RmiName_RequestAddFriend;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestAddFriend( remote,rmiContext,nickname,type );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestAddFriend );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestAddFriend;
					afterRmiInfo.rmiName = RmiName_RequestAddFriend;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestRemoveFriend carries one string, nickname.
			case Common.RmiID_RequestRemoveFriend:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string nickname;
				Nettention.Proud.Marshaler.Read(packet, out nickname);
				base.core.PostCheckReadMessage(packet, RmiName_RequestRemoveFriend);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += nickname.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestRemoveFriend, RmiName_RequestRemoveFriend, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestRemoveFriend;
					beforeRmiInfo.rmiName = RmiName_RequestRemoveFriend;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestRemoveFriend( remote,rmiContext,nickname );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestRemoveFriend );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestRemoveFriend;
					afterRmiInfo.rmiName = RmiName_RequestRemoveFriend;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestSetNewPassword carries one string, password.
			case Common.RmiID_RequestSetNewPassword:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string password;
				Nettention.Proud.Marshaler.Read(packet, out password);
				base.core.PostCheckReadMessage(packet, RmiName_RequestSetNewPassword);
				if( enableNotifyCallFromStub )
				{
					// The trace writes four asterisks and a comma instead of the password, the
					// same treatment Login gives pwd. Every other string argument in this class is
					// traced as received.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += "****"+",";
					NotifyCallFromStub(Common.RmiID_RequestSetNewPassword, RmiName_RequestSetNewPassword, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestSetNewPassword;
					beforeRmiInfo.rmiName = RmiName_RequestSetNewPassword;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// The handler receives password as decoded. Only the trace text differs.
				bool result = RequestSetNewPassword( remote,rmiContext,password );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestSetNewPassword );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestSetNewPassword;
					afterRmiInfo.rmiName = RmiName_RequestSetNewPassword;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestMyFriendOnServer has no payload.
			case Common.RmiID_RequestMyFriendOnServer:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestMyFriendOnServer);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestMyFriendOnServer, RmiName_RequestMyFriendOnServer, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestMyFriendOnServer;
					beforeRmiInfo.rmiName = RmiName_RequestMyFriendOnServer;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestMyFriendOnServer( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestMyFriendOnServer );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestMyFriendOnServer;
					afterRmiInfo.rmiName = RmiName_RequestMyFriendOnServer;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// ClearTutorial carries one int, type.
			case Common.RmiID_ClearTutorial:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int type;
				Nettention.Proud.Marshaler.Read(packet, out type);
				base.core.PostCheckReadMessage(packet, RmiName_ClearTutorial);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += type.ToString()+",";
					NotifyCallFromStub(Common.RmiID_ClearTutorial, RmiName_ClearTutorial, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_ClearTutorial;
					beforeRmiInfo.rmiName = RmiName_ClearTutorial;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = ClearTutorial( remote,rmiContext,type );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_ClearTutorial );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_ClearTutorial;
					afterRmiInfo.rmiName = RmiName_ClearTutorial;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// NotifyStageGenInfo carries a byte and then a bool.
			case Common.RmiID_NotifyStageGenInfo:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				byte index;
				// index is read into a byte, so its value always lies between 0 and 255.
				Nettention.Proud.Marshaler.Read(packet, out index);
				bool isUseble;
				Nettention.Proud.Marshaler.Read(packet, out isUseble);
				base.core.PostCheckReadMessage(packet, RmiName_NotifyStageGenInfo);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// index 7 with isUseble true traces as 7,True,.
					strNotifyCallFromStub += index.ToString()+",";
					strNotifyCallFromStub += isUseble.ToString()+",";
					NotifyCallFromStub(Common.RmiID_NotifyStageGenInfo, RmiName_NotifyStageGenInfo, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_NotifyStageGenInfo;
					beforeRmiInfo.rmiName = RmiName_NotifyStageGenInfo;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = NotifyStageGenInfo( remote,rmiContext,index,isUseble );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_NotifyStageGenInfo );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_NotifyStageGenInfo;
					afterRmiInfo.rmiName = RmiName_NotifyStageGenInfo;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestUpdateFriendInfo carries nothing after the ID.
			case Common.RmiID_RequestUpdateFriendInfo:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestUpdateFriendInfo);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestUpdateFriendInfo, RmiName_RequestUpdateFriendInfo, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestUpdateFriendInfo;
					beforeRmiInfo.rmiName = RmiName_RequestUpdateFriendInfo;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestUpdateFriendInfo( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestUpdateFriendInfo );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestUpdateFriendInfo;
					afterRmiInfo.rmiName = RmiName_RequestUpdateFriendInfo;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestPlayerInvite carries one Guid, fID.
			case Common.RmiID_RequestPlayerInvite:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				System.Guid fID;
				Nettention.Proud.Marshaler.Read(packet, out fID);
				base.core.PostCheckReadMessage(packet, RmiName_RequestPlayerInvite);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += fID.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestPlayerInvite, RmiName_RequestPlayerInvite, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestPlayerInvite;
					beforeRmiInfo.rmiName = RmiName_RequestPlayerInvite;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// fID reaches the handler as decoded.
				bool result = RequestPlayerInvite( remote,rmiContext,fID );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestPlayerInvite );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestPlayerInvite;
					afterRmiInfo.rmiName = RmiName_RequestPlayerInvite;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// AcceptInvite carries two ints, roomID and then tankType.
			case Common.RmiID_AcceptInvite:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				int roomID;
				Nettention.Proud.Marshaler.Read(packet, out roomID);
				int tankType;
				Nettention.Proud.Marshaler.Read(packet, out tankType);
				base.core.PostCheckReadMessage(packet, RmiName_AcceptInvite);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					// roomID 40 with tankType 3 traces as 40,3,.
					strNotifyCallFromStub += roomID.ToString()+",";
					strNotifyCallFromStub += tankType.ToString()+",";
					NotifyCallFromStub(Common.RmiID_AcceptInvite, RmiName_AcceptInvite, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_AcceptInvite;
					beforeRmiInfo.rmiName = RmiName_AcceptInvite;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = AcceptInvite( remote,rmiContext,roomID,tankType );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_AcceptInvite );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_AcceptInvite;
					afterRmiInfo.rmiName = RmiName_AcceptInvite;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestInviteRoomInfo has no payload.
			case Common.RmiID_RequestInviteRoomInfo:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_RequestInviteRoomInfo);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_RequestInviteRoomInfo, RmiName_RequestInviteRoomInfo, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestInviteRoomInfo;
					beforeRmiInfo.rmiName = RmiName_RequestInviteRoomInfo;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestInviteRoomInfo( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestInviteRoomInfo );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestInviteRoomInfo;
					afterRmiInfo.rmiName = RmiName_RequestInviteRoomInfo;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// ReqeustCompleteRewardVideo carries nothing after the ID.
			case Common.RmiID_ReqeustCompleteRewardVideo:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				base.core.PostCheckReadMessage(packet, RmiName_ReqeustCompleteRewardVideo);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					NotifyCallFromStub(Common.RmiID_ReqeustCompleteRewardVideo, RmiName_ReqeustCompleteRewardVideo, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_ReqeustCompleteRewardVideo;
					beforeRmiInfo.rmiName = RmiName_ReqeustCompleteRewardVideo;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = ReqeustCompleteRewardVideo( remote,rmiContext );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_ReqeustCompleteRewardVideo );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_ReqeustCompleteRewardVideo;
					afterRmiInfo.rmiName = RmiName_ReqeustCompleteRewardVideo;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestBillingDebug carries five strings, the largest number of values of any
			// request here.
			case Common.RmiID_RequestBillingDebug:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				string fileName;
				Nettention.Proud.Marshaler.Read(packet, out fileName);
				string functionName;
				Nettention.Proud.Marshaler.Read(packet, out functionName);
				string functionLocation;
				Nettention.Proud.Marshaler.Read(packet, out functionLocation);
				string time;
				Nettention.Proud.Marshaler.Read(packet, out time);
				string data;
				// data is the last of the five reads. Each string read depends on the one before
				// having consumed exactly its own bytes.
				Nettention.Proud.Marshaler.Read(packet, out data);
				base.core.PostCheckReadMessage(packet, RmiName_RequestBillingDebug);
				if( enableNotifyCallFromStub )
				{
					// All five strings go into the trace in read order, each followed by a comma,
					// so five empty fields would give five commas.
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += fileName.ToString()+",";
					strNotifyCallFromStub += functionName.ToString()+",";
					strNotifyCallFromStub += functionLocation.ToString()+",";
					strNotifyCallFromStub += time.ToString()+",";
					strNotifyCallFromStub += data.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestBillingDebug, RmiName_RequestBillingDebug, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestBillingDebug;
					beforeRmiInfo.rmiName = RmiName_RequestBillingDebug;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				// The handler receives the five strings in the order fileName, functionName,
				// functionLocation, time, data.
				bool result = RequestBillingDebug( remote,rmiContext,fileName,functionName,functionLocation,time,data );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestBillingDebug );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestBillingDebug;
					afterRmiInfo.rmiName = RmiName_RequestBillingDebug;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// RequestFriendGift carries a Guid, a byte and an int.
			case Common.RmiID_RequestFriendGift:
			{
				Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				System.Guid targetID;
				Nettention.Proud.Marshaler.Read(packet, out targetID);
				byte type;
				// type is read as a byte here, not an int, so this request's layout differs from
				// RequestGetRewardItem even though the value names match.
				Nettention.Proud.Marshaler.Read(packet, out type);
				int value;
				Nettention.Proud.Marshaler.Read(packet, out value);
				base.core.PostCheckReadMessage(packet, RmiName_RequestFriendGift);
				if( enableNotifyCallFromStub )
				{
					string strNotifyCallFromStub = string.Empty;
					strNotifyCallFromStub += targetID.ToString()+",";
					// The byte type traces as a number. For example, type 2 with value 100 adds
					// 2,100, after the Guid text.
					strNotifyCallFromStub += type.ToString()+",";
					strNotifyCallFromStub += value.ToString()+",";
					NotifyCallFromStub(Common.RmiID_RequestFriendGift, RmiName_RequestFriendGift, strNotifyCallFromStub);
				}

				if( enableStubProfiling)
				{
					Nettention.Proud.BeforeRmiSummary beforeRmiInfo = new Nettention.Proud.BeforeRmiSummary();
					beforeRmiInfo.rmiID = Common.RmiID_RequestFriendGift;
					beforeRmiInfo.rmiName = RmiName_RequestFriendGift;
					beforeRmiInfo.hostID = remote;
					beforeRmiInfo.hostTag = hostTag;
					this.BeforeRmiInvocation(beforeRmiInfo);
				}
				long rmiInvokeStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				bool result = RequestFriendGift( remote,rmiContext,targetID,type,value );
				if(result==false)
					core.ShowNotImplementedRmiWarning( RmiName_RequestFriendGift );
				if(enableStubProfiling)
				{
					Nettention.Proud.AfterRmiSummary afterRmiInfo = new Nettention.Proud.AfterRmiSummary();
					afterRmiInfo.rmiID = Common.RmiID_RequestFriendGift;
					afterRmiInfo.rmiName = RmiName_RequestFriendGift;
					afterRmiInfo.hostID = remote;
					afterRmiInfo.hostTag = hostTag;
					afterRmiInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiInvokeStart;
					this.AfterRmiInvocation(afterRmiInfo);
				}

				break;
			}
			// IDs not handled here reach this branch, including any ID listed in Common without a
			// case above.
			default:
				// Puts the read position back to where it stood before the ID was read, so whoever
				// handles the message next reads it from the start.
				packet.ReadOffset = savedReadOffset;
				return false;
			}

			// Reached only after a matched case. A handler returning false still gets true here,
			// because false from a handler only triggers the warning.
			return true;
		}

		/// <summary>
		/// Reports the ID list declared in Common. An ID in that list without a case above still
		/// falls through to the default branch and returns false.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}
}

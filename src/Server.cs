// Server: the client's game-server connection (title path: connect, version, login, user info).
using System;
using UnityEngine;
using Nettention.Proud;

public partial class Server : MonoBehaviour
{
	/// <summary>
	/// States of the connection and login that the title polls through IsConnect and IsComplete.
	/// Requests and network callbacks move the state forward. SS_COMPLETE is set only in Update,
	/// once user info has been applied to ServerData.
	/// </summary>
	public enum ServerState
	{
		SS_INIT,
		SS_CONNECTING,
		SS_CONNECTFAILED,
		/// <summary>
		/// Set both by LeaveServer, when the connection is lost, and by Disconnect, when this
		/// client closes it.
		/// </summary>
		SS_DISCONNECT,
		SS_JOIN,
		SS_JOINOK,
		/// <summary>
		/// RequestCheckVersion leaves the state unchanged, so these two values appear only once
		/// ReceiveVersionReq has compared the versions.
		/// </summary>
		SS_VERSIONCHECKOK,
		SS_VERSIONCHECKFAILED,
		/// <summary>
		/// Set by RequestLogin before the login is sent. It stays in place for no-password and
		/// duplicate replies, until a later LoginResult moves it on.
		/// </summary>
		SS_LOGIN,
		SS_LOGINOK,
		SS_LOGINFAILED,
		/// <summary>
		/// Set by ReceiveUserInfoFail after a login has succeeded but the user data could not be
		/// sent.
		/// </summary>
		SS_INFOFAILED,
		SS_COMPLETE
	}

	public enum MatchState { MS_INIT, MS_MATCHING_REQ, MS_MATCHING, MS_CANCELMATCHING_REQ, MS_WAITINGROOM }

	public enum PlayState { PS_WAIT, PS_READY }

	// Sent as the match type of C2S RequestMatch; the stand-in game server uses the same numbers.
	public enum PlayType { PT_NONE, PT_Team4, PT_FreeForAll8, PT_RAID, PT_Campain }

	// S2C JoinResult, LoginResult and UpdateSetNewPassword result codes (shared with the stand-in game server).
	public const int JOIN_OK = 1;
	/// <summary>
	/// Compared in ReceiveLoginResult. LOGIN_FAILED and any value not listed there both take the
	/// default branch, which sets SS_LOGINFAILED.
	/// </summary>
	public const int LOGIN_FAILED = 0;
	public const int LOGIN_OK = 1;
	public const int LOGIN_UNKNOWN_ID = 2;
	public const int LOGIN_NO_PASSWORD = 3;
	public const int LOGIN_DUPLICATE = 4;
	public const int SET_PASSWORD_OK = 1;
	// S2C ResultVerify result code of a verified purchase.
	public const int VERIFY_OK = 1;
	/// <summary>
	/// The tick count of 1970-01-01 00:00 UTC. The time property subtracts it from UtcNow before
	/// dividing ticks down to milliseconds.
	/// </summary>
	private static readonly long UNIX_EPOCH_TICKS = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

	/// <summary>
	/// Filled only by the instance getter; the first access creates the object.
	/// </summary>
	private static Server s_instance;
	/// <summary>
	/// The first access builds a GameObject named "Server" and adds this component, which runs
	/// Awake at once. DontDestroyOnLoad keeps the object, and with it the network session, alive
	/// across scene loads.
	/// </summary>
	public static Server instance {
		get {
			if (s_instance == null) {
				GameObject go = new GameObject("Server");
				s_instance = go.AddComponent<Server>();
				DontDestroyOnLoad(go);
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Public and polled each frame by callers. It is written by the request methods and by
	/// handlers that run inside netClient.FrameMove.
	/// </summary>
	public ServerState serverState = ServerState.SS_INIT;
	// Day of the daily reward given at login (DailyReward); the factory shows it once and writes -1.
	public int dailyRewardDate;
	// The last store purchase, consumed once the server has verified it (ResultVerify).
	public Prime31.GooglePurchase purchase;

	// Now on the clock of ServerData.lastOilTime: Unix milliseconds.
	public long time {
		// One millisecond is 10,000 ticks. For example, a UtcNow 1.5 s after the epoch is
		// 15,000,000 ticks past UNIX_EPOCH_TICKS and yields 1500.
		get { return (DateTime.UtcNow.Ticks - UNIX_EPOCH_TICKS) / TimeSpan.TicksPerMillisecond; }
	}

	/// <summary>
	/// Handlers attached to this client run only inside FrameMove, called from Update, so every
	/// callback here runs on Unity's main thread.
	/// </summary>
	private NetClient netClient;
	private NetConnectionParam netParam;
	/// <summary>
	/// The proxies send messages and the stubs route received ones to the handler delegates that
	/// Awake assigns. All four are attached before any Connect.
	/// </summary>
	private C2S.Proxy send;
	private S2C.Stub receive;
	private C2C.Proxy sendP2P;
	private C2C.Stub receiveP2P;
	// UserInfo comes right behind LoginResult; it is applied a frame later so the title sees SS_LOGINOK first.
	private Defined.ServerData userInfo;

	/// <summary>
	/// Wiring happens once, before the first Connect: objects are created, attached to the client,
	/// then given handlers. Each stub handler returns true to report the message as handled.
	/// </summary>
	private void Awake() {
		netClient = new NetClient();
		netParam = new NetConnectionParam();
		send = new C2S.Proxy();
		receive = new S2C.Stub();
		sendP2P = new C2C.Proxy();
		receiveP2P = new C2C.Stub();

		netClient.AttachProxy(send);
		netClient.AttachStub(receive);
		netClient.AttachProxy(sendP2P);
		netClient.AttachStub(receiveP2P);

		// Set once here. Every RequestConnect reuses netParam, so each connection carries this
		// protocol version.
		netParam.protocolVersion = new Nettention.Proud.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

		netClient.JoinServerCompleteHandler = JoinServerComplete;
		netClient.LeaveServerHandler = LeaveServer;
		netClient.ErrorHandler = OnError;
		// Warnings share the error logger; neither changes serverState.
		netClient.WarningHandler = OnError;
		netClient.ExceptionHandler = OnException;

		receive.VersionReq = ReceiveVersionReq;
		receive.JoinResult = ReceiveJoinResult;
		receive.LoginResult = ReceiveLoginResult;
		receive.UserInfo = ReceiveUserInfo;
		receive.UserInfoFail = ReceiveUserInfoFail;
		receive.UpdateNickname = ReceiveUpdateNickname;
		receive.UpdateNoticeData = ReceiveUpdateNoticeData;
		receive.UpdateSetNewPassword = ReceiveUpdateSetNewPassword;
		receive.UpdateResultDuplicateLogin = ReceiveUpdateResultDuplicateLogin;

		receive.DailyReward = ReceiveDailyReward;
		receive.UpdateOil = ReceiveUpdateOil;
		receive.UpdateOilMax = ReceiveUpdateOilMax;
		receive.UpdateGold = ReceiveUpdateGold;
		receive.UpdateRank = ReceiveUpdateRank;
		receive.UpdateCash = ReceiveUpdateCash;
		receive.UpdateTankRank = ReceiveUpdateTankRank;
		receive.UpdateTankCommand = ReceiveUpdateTankCommand;
		receive.UpdateMetal = ReceiveUpdateMetal;
		receive.UpdateMap = ReceiveUpdateMap;
		receive.CreateCard = ReceiveCreateCard;
		receive.UpdateTankCrewChange = ReceiveUpdateTankCrewChange;
		receive.AchieveComplete = ReceiveAchieveComplete;
		receive.FailedTankPartReinforce = ReceiveFailedTankPartReinforce;
		receive.SuccessSellCard = ReceiveSuccessSellCard;
		receive.SuccessBuyStarterKit = ReceiveSuccessBuyStarterKit;
		receive.ResultVerify = ReceiveResultVerify;
		receive.UpdateProductBuys = ReceiveUpdateProductBuys;
		receive.UpdateRecodeData = ReceiveUpdateRecodeData;
		receive.UpdateFriendInfo = ReceiveUpdateFriendInfo;
		receive.UpdateRankingData = ReceiveUpdateRankingData;
		receive.UpdateRankingUser = ReceiveUpdateRankingUser;
		receive.UpdateRankingFriends = ReceiveUpdateRankingFriends;
		receive.UpdateMailbox = ReceiveUpdateMailbox;
		receive.UpdateMailCount = ReceiveUpdateMailCount;
		receive.UpdatePremiumService = ReceiveUpdatePremiumService;
		receive.UpdateTutorialReward = ReceiveUpdateTutorialReward;
		// The friends' page, emptied on the delete, asked for again as the friends tab does.
		receive.UpdateRemoveFriend = (remote, rmiContext, result) => { RequestRanking(-2); return true; };
		// Refusals and results nothing in the client shows: accepted and dropped.
		receive.CancelTankCommand = (remote, rmiContext) => true;
		receive.CancelCreateCard = ReceiveCancelCreateCard;
		receive.CancelTankCrewChange = (remote, rmiContext) => true;
		receive.CancelSellCard = ReceiveCancelSellCard;
		receive.UpdateBuyShopResource = (remote, rmiContext, shopIndex) => true;
		receive.CancelBuyShopResource = (remote, rmiContext) => true;
		receive.CancelBuyStarterKit = (remote, rmiContext) => true;
		receive.UpdateAddFriend = (remote, rmiContext, result) => true;
		receive.FailedDeleteFriend = (remote, rmiContext) => true;
		receive.UpdateSearchID = (remote, rmiContext, data) => true;
		receive.UpdateRankingOtherPlayer = (remote, rmiContext, data) => true;
		receive.UpdateMyFriendOnServer = (remote, rmiContext, data) => true;
		// The room and match handlers are attached last, after the title, factory and social ones.
		AttachRoomHandlers();
	}

	/// <summary>
	/// The user data stored by ReceiveUserInfo is applied before FrameMove, so data received in
	/// this frame waits for the next one. Clearing userInfo makes the apply happen once. The state
	/// then becomes SS_COMPLETE whatever it was before.
	/// </summary>
	private void Update() {
		if (userInfo != null) {
			ServerData.instance.SetUserInfo(userInfo);
			userInfo = null;
			serverState = ServerState.SS_COMPLETE;
		}
		netClient.FrameMove();
		// Runs after FrameMove, so the room step sees messages that arrived this frame.
		UpdateRoom();
	}

	/// <summary>
	/// The session is closed and its resources released when the singleton object is destroyed.
	/// </summary>
	private void OnDestroy() {
		if (netClient != null) {
			netClient.Disconnect();
			netClient.Dispose();
		}
	}

	#region Proud.net : Callback

	/// <summary>
	/// Reports the result of Connect. SS_JOIN means only that the transport connected; the server's
	/// JoinResult then decides between SS_JOINOK and SS_CONNECTFAILED.
	/// </summary>
	private void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer) {
		if (info.errorType == ErrorType.Ok) {
			serverState = ServerState.SS_JOIN;
		} else {
			Debug.Log("Server, connect failed : " + info.ToString());
			serverState = ServerState.SS_CONNECTFAILED;
		}
	}

	/// <summary>
	/// Sets SS_DISCONNECT, so IsConnect returns false after any loss of the connection.
	/// </summary>
	private void LeaveServer(ErrorInfo info) {
		Debug.Log("Leave server : " + ErrorInfo.TypeToString(info.errorType));
		serverState = ServerState.SS_DISCONNECT;
	}

	private void OnError(ErrorInfo errorInfo) {
		Debug.Log(errorInfo.ToString());
	}

	private void OnException(HostID remoteID, Exception e) {
		Debug.Log(remoteID + " " + e.ToString());
	}

	#endregion

	#region Requests

	/// <summary>
	/// Every state from SS_JOIN onward counts as connected. This includes SS_VERSIONCHECKFAILED,
	/// SS_LOGINFAILED and SS_INFOFAILED, where the transport is still open.
	/// </summary>
	public bool IsConnect() {
		switch (serverState) {
		case ServerState.SS_INIT:
		case ServerState.SS_CONNECTING:
		case ServerState.SS_CONNECTFAILED:
		case ServerState.SS_DISCONNECT:
			return false;
		}
		return true;
	}

	public bool IsComplete() {
		return serverState == ServerState.SS_COMPLETE;
	}

	// Drops any old session so that RequestConnect can start a new one.
	public void StateInitialization() {
		// Unlike Disconnect, this ends in SS_INIT rather than SS_DISCONNECT.
		netClient.Disconnect();
		serverState = ServerState.SS_INIT;
	}

	/// <summary>
	/// The address is read from Shared on every call. If Connect returns false, no attempt starts
	/// and the state goes straight to SS_CONNECTFAILED. Otherwise JoinServerComplete reports the
	/// outcome later.
	/// </summary>
	public void RequestConnect() {
		netParam.serverIP = Shared.serverIP;
		netParam.serverPort = Shared.serverPort;
		serverState = netClient.Connect(netParam) ? ServerState.SS_CONNECTING : ServerState.SS_CONNECTFAILED;
	}

	public void Disconnect() {
		netClient.Disconnect();
		serverState = ServerState.SS_DISCONNECT;
	}

	/// <summary>
	/// Sets no state. The reply, ReceiveVersionReq, moves to SS_VERSIONCHECKOK or
	/// SS_VERSIONCHECKFAILED.
	/// </summary>
	public void RequestCheckVersion() {
		send.VersionAsk(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	/// <summary>
	/// mode and the current location type are passed through as integers. The reply is handled in a
	/// later FrameMove by ReceiveLoginResult.
	/// </summary>
	public void RequestLogin(string id, string password, int mode) {
		serverState = ServerState.SS_LOGIN;
		send.Login(HostID.HostID_Server, RmiContext.ReliableSend, id, password, mode, (int)Shared.currentLocationType);
	}

	public void RequestChangeNickname(string nickname) {
		send.RequestChangeNickname(HostID.HostID_Server, RmiContext.ReliableSend, nickname);
	}

	public void RequestNoticeData() {
		// The flag is cleared before asking, and ReceiveUpdateNoticeData sets it again together
		// with the new notice. A reader that waits on the flag therefore never sees stale notice
		// data.
		ServerData.instance.isReadyNotice = false;
		send.RequestNoticeData(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestSetNewPassword(string password) {
		send.RequestSetNewPassword(HostID.HostID_Server, RmiContext.ReliableSend, password);
	}

	#endregion

	#region Factory requests

	/// <summary>
	/// Factory commands are allowed only once login has completed and the user data has been
	/// applied.
	/// </summary>
	public bool IsCommandAble() {
		return IsComplete();
	}

	public void TankPurchase(int type) {
		send.RequestTankPurchase(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

	public void TankRepair(int type) {
		send.RequestTankRepair(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

	public void TankReinforce(int tankType, int partType, bool isGem) {
		send.RequestTankReinforce(HostID.HostID_Server, RmiContext.ReliableSend, tankType, partType, isGem);
	}

	public void RequestCreateCard(int type) {
		send.CreateCard(HostID.HostID_Server, RmiContext.ReliableSend, type);
	}

	public void RequestTankCrewChange(System.Guid crewID, int tankType) {
		send.RequestTankCrewChange(HostID.HostID_Server, RmiContext.ReliableSend, crewID, tankType);
	}

	public void RequestSellCard(System.Guid cID) {
		send.RequestSellCard(HostID.HostID_Server, RmiContext.ReliableSend, cID);
	}

	public void RequestShopResource(int shopIndex, string orderId) {
		send.RequestBuyShopResource(HostID.HostID_Server, RmiContext.ReliableSend, shopIndex, orderId);
	}

	/// <summary>
	/// Its answer arrives in ReceiveResultVerify, which consumes the purchase field. That field
	/// must therefore hold this purchase before the answer comes.
	/// </summary>
	public void RequestPurchaseVerification(string purchaseData, string signature, int indexPublicKey) {
		send.RequestPurchaseVerification(HostID.HostID_Server, RmiContext.ReliableSend, purchaseData, signature, indexPublicKey);
	}

	public void RequestBuyPackage(int productIndex, string orderId) {
		send.RequestBuyPackage(HostID.HostID_Server, RmiContext.ReliableSend, productIndex, orderId);
	}

	public void RequestBillingDebug(string fileName, string functionName, string functionLocation, string time, string data) {
		send.RequestBillingDebug(HostID.HostID_Server, RmiContext.ReliableSend, fileName, functionName, functionLocation, time, data);
	}

	public void ReqeustCompleteRewardVideo() {
		send.ReqeustCompleteRewardVideo(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestMemberLeave() {
		send.RequestMemberLeave(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	#endregion

	#region Social requests

	// index: a page of ten from 0, -1 the player's own line, -2 the player's friends.
	public void RequestRanking(int index) {
		send.RequestRanking(HostID.HostID_Server, RmiContext.ReliableSend, index);
	}

	// mode 1 asks for the mail count, 0 for the whole mailbox.
	public void RequestUserMail(int mode) {
		send.RequestUserMail(HostID.HostID_Server, RmiContext.ReliableSend, mode);
	}

	// The mail id travels in the first 8 bytes (little-endian) of the Guid the message takes.
	public void RequestSelectMailItem(long MID) {
		// Guid(byte[]) needs exactly 16 bytes, and bytes 8 to 15 stay zero. For example, MID 258
		// (0x102) gives bytes[0] = 0x02, bytes[1] = 0x01, with every other byte zero on a
		// little-endian platform.
		byte[] bytes = new byte[16];
		BitConverter.GetBytes(MID).CopyTo(bytes, 0);
		send.RequestSelectMailItem(HostID.HostID_Server, RmiContext.ReliableSend, new System.Guid(bytes));
	}

	public void RequestAddFriend(string nickname, int type) {
		send.RequestAddFriend(HostID.HostID_Server, RmiContext.ReliableSend, nickname, type);
	}

	public void RequestDelFriend(string nickname) {
		send.RequestRemoveFriend(HostID.HostID_Server, RmiContext.ReliableSend, nickname);
	}

	public void ReqeustSendGiftToFriend(string FID, int type, int value) {
		// FID must be a Guid string, or the constructor throws. type is cut to a byte, so 256
		// would be sent as 0.
		send.RequestFriendGift(HostID.HostID_Server, RmiContext.ReliableSend, new System.Guid(FID), (byte)type, value);
	}

	public void RequestUpdateFriendInfo() {
		send.RequestUpdateFriendInfo(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	#endregion

	#region Proud.net : Stub

	// The server names the version it accepts; any other client version is refused.
	private bool ReceiveVersionReq(HostID remote, RmiContext rmiContext, Defined.VersionInfo ver) {
		// For example, main 1, server 2 and sub 3 give "1.2.3". Only an exact string match with
		// GameVersion.GetVersionString() passes.
		string version = ver.main + "." + ver.server + "." + ver.sub;
		serverState = version == GameVersion.GetVersionString() ? ServerState.SS_VERSIONCHECKOK : ServerState.SS_VERSIONCHECKFAILED;
		return true;
	}

	private bool ReceiveJoinResult(HostID remote, RmiContext rmiContext, int result) {
		// Any result other than JOIN_OK is reported as SS_CONNECTFAILED, even though the transport
		// is still connected.
		serverState = result == JOIN_OK ? ServerState.SS_JOINOK : ServerState.SS_CONNECTFAILED;
		return true;
	}

	// No-password and duplicate logins stay in SS_LOGIN: the title keeps the id while it asks for a password,
	// and a duplicate login goes on once the server has closed the other session.
	private bool ReceiveLoginResult(HostID remote, RmiContext rmiContext, int result) {
		// LOGIN_DUPLICATE is answered at once with CheckDuplicateLogin. LOGIN_UNKNOWN_ID also
		// opens the new-account window, when the title is loaded.
		switch (result) {
		case LOGIN_OK:
			serverState = ServerState.SS_LOGINOK;
			break;
		case LOGIN_NO_PASSWORD:
			// Without a title scene, these replies change only serverState, or nothing at all for
			// the no-password case.
			if (TitleCommand.instance != null)
				TitleCommand.instance.CheckNonePasswd();
			break;
		case LOGIN_DUPLICATE:
			send.CheckDuplicateLogin(HostID.HostID_Server, RmiContext.ReliableSend);
			break;
		case LOGIN_UNKNOWN_ID:
			serverState = ServerState.SS_LOGINFAILED;
			if (TitleCommand.instance != null)
				TitleCommand.instance.ShowWindowNewAccount();
			break;
		default:
			serverState = ServerState.SS_LOGINFAILED;
			break;
		}
		return true;
	}

	private bool ReceiveUserInfo(HostID remote, RmiContext rmiContext, Defined.ServerData data) {
		// Only stored here; Update applies it. If two UserInfo messages arrive in one frame, only
		// the later one is applied.
		userInfo = data;
		return true;
	}

	private bool ReceiveUserInfoFail(HostID remote, RmiContext rmiContext) {
		serverState = ServerState.SS_INFOFAILED;
		return true;
	}

	private bool ReceiveUpdateNickname(HostID remote, RmiContext rmiContext, string nickname) {
		// ServerData is updated even when no title is loaded to show the name.
		ServerData.instance.nickName = nickname;
		if (TitleCommand.instance != null)
			TitleCommand.instance.ShowUserName(nickname);
		return true;
	}

	private bool ReceiveUpdateNoticeData(HostID remote, RmiContext rmiContext, Defined.NoticeData data) {
		ServerData.instance.notice = data;
		ServerData.instance.isReadyNotice = true;
		return true;
	}

	private bool ReceiveUpdateSetNewPassword(HostID remote, RmiContext rmiContext, int result) {
		if (TitleCommand.instance != null)
			TitleCommand.instance.UpdateSetNewPassword(result);
		return true;
	}

	// The same account logged in elsewhere: this session is closed.
	private bool ReceiveUpdateResultDuplicateLogin(HostID remote, RmiContext rmiContext) {
		// Disconnect runs first, so serverState is already SS_DISCONNECT. The alert opens only
		// when none is showing, so repeated messages do not stack windows.
		Disconnect();
		if (ServerAlert.IsActive() == false)
			ServerAlert.instance.Active(StringTable.instance.GetString("servererror"), false);
		return true;
	}

	#endregion

	#region Proud.net : Stub (factory)

	private bool ReceiveDailyReward(HostID remote, RmiContext rmiContext, int date) {
		dailyRewardDate = date;
		return true;
	}

	/// <summary>
	/// lastTime uses the same Unix millisecond clock as the time property. For example, a time of
	/// 1,000,060,000 against a lastTime of 1,000,000,000 means 60,000 ms have passed.
	/// </summary>
	private bool ReceiveUpdateOil(HostID remote, RmiContext rmiContext, short oil, long lastTime, short oilMax) {
		ServerData.instance.oil = oil;
		ServerData.instance.lastOilTime = lastTime;
		ServerData.instance.oilMax = oilMax;
		return true;
	}

	private bool ReceiveUpdateOilMax(HostID remote, RmiContext rmiContext, short maxCnt) {
		ServerData.instance.oilMax = maxCnt;
		return true;
	}

	private bool ReceiveUpdateGold(HostID remote, RmiContext rmiContext, int gold) {
		ServerData.instance.gold = gold;
		return true;
	}

	private bool ReceiveUpdateRank(HostID remote, RmiContext rmiContext, int rank) {
		ServerData.instance.rank = rank;
		return true;
	}

	private bool ReceiveUpdateCash(HostID remote, RmiContext rmiContext, int cash) {
		ServerData.instance.cash = cash;
		return true;
	}

	// A higher tank rank unlocks tanks in the list.
	private bool ReceiveUpdateTankRank(HostID remote, RmiContext rmiContext, short tankRank) {
		// The short is cast straight to the enum, and a value that matches no member is stored as
		// it is.
		ServerData.instance.tankRank = (Defined.TankRank)tankRank;
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.RefreshInfo();
		return true;
	}

	// type 1 = purchase, 2 = reinforce, 3 = repair. An owned tank is updated in place:
	// the factory's tank list holds the ServerData objects.
	private bool ReceiveUpdateTankCommand(HostID remote, RmiContext rmiContext, Defined.TankInfo info, int type) {
		// Tanks are matched by type. An unknown tank is appended as the received object. A known
		// one keeps its object and takes only crewID, durability and reinforces, so other fields
		// of info are ignored. The UI is refreshed after the data has changed.
		Defined.TankInfo tank = ServerData.instance.GetTankInfo(info.type);
		if (tank == null) {
			ServerData.instance.tanks.Add(info);
		} else {
			tank.crewID = info.crewID;
			tank.durability = info.durability;
			tank.reinforces = info.reinforces;
		}
		if (FactoryUICommand.instance != null) {
			FactoryUICommand.instance.UpdateTankEffect(type);
			FactoryUICommand.instance.RefreshInfo();
		}
		return true;
	}

	private bool ReceiveUpdateMetal(HostID remote, RmiContext rmiContext, Defined.MetalInfo metal) {
		ServerData.instance.metal = metal;
		return true;
	}

	private bool ReceiveUpdateMap(HostID remote, RmiContext rmiContext, int map) {
		// maps is kept free of duplicates, so a repeated map number is ignored.
		if (!ServerData.instance.maps.Contains(map))
			ServerData.instance.maps.Add(map);
		return true;
	}

	private bool ReceiveCreateCard(HostID remote, RmiContext rmiContext, Defined.CardInfo info) {
		// Appended with no duplicate check, unlike maps, achieves and productBuys.
		ServerData.instance.cards.Add(info);
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.CreateCardEffect(info);
		return true;
	}

	// The factory reads the tank's old crew before it writes the new one, so it goes first.
	private bool ReceiveUpdateTankCrewChange(HostID remote, RmiContext rmiContext, int tankType, System.Guid crewID) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.ChangeTankCrew(crewID, tankType);
		// If the tank is not found, only the factory is told of the change.
		Defined.TankInfo tank = ServerData.instance.GetTankInfo(tankType);
		if (tank != null)
			tank.crewID = crewID;
		return true;
	}

	private bool ReceiveAchieveComplete(HostID remote, RmiContext rmiContext, int type) {
		// Added once. The factory is notified even for an achievement that was already stored.
		if (!ServerData.instance.achieves.Contains(type))
			ServerData.instance.achieves.Add(type);
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.AchieveComplete(type);
		return true;
	}

	private bool ReceiveFailedTankPartReinforce(HostID remote, RmiContext rmiContext) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.FailTankReinforce();
		return true;
	}

	// The factory removes the card from ServerData itself.
	private bool ReceiveSuccessSellCard(HostID remote, RmiContext rmiContext) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.UpdateSellCard();
		return true;
	}

	// A refused draw or sale lifts the lock the factory set on Yes (CompleateTankRepairAnimation does only that);
	// a refused draw shows the buy buttons again.
	private bool ReceiveCancelCreateCard(HostID remote, RmiContext rmiContext) {
		if (FactoryUICommand.instance != null) {
			FactoryUICommand.instance.CompleateTankRepairAnimation();
			FactoryUICommand.instance.ShowBuyCardButtons();
		}
		return true;
	}

	private bool ReceiveCancelSellCard(HostID remote, RmiContext rmiContext) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.CompleateTankRepairAnimation();
		return true;
	}

	private bool ReceiveSuccessBuyStarterKit(HostID remote, RmiContext rmiContext, short currentMaxOil) {
		ServerData.instance.isBuyStarterKit = true;
		ServerData.instance.oilMax = currentMaxOil;
		return true;
	}

	// A verified purchase is consumed; the store's consume event then reports the order to the server.
	private bool ReceiveResultVerify(HostID remote, RmiContext rmiContext, int result) {
		// A result other than VERIFY_OK, or a null purchase, leaves the purchase unconsumed. The
		// field is not cleared here either way.
		if (result == VERIFY_OK && purchase != null)
			GoogleBilling.Consume(purchase.productId);
		return true;
	}

	private bool ReceiveUpdateProductBuys(HostID remote, RmiContext rmiContext, int boughtProduct) {
		// Recorded once. Buying the PACKAGE_OIL_MAX_10 product also sets its own flag.
		if (!ServerData.instance.productBuys.Contains(boughtProduct))
			ServerData.instance.productBuys.Add(boughtProduct);
		if (boughtProduct == Shared.PACKAGE_OIL_MAX_10)
			ServerData.instance.isBuyOilMax10 = true;
		return true;
	}

	private bool ReceiveUpdateRecodeData(HostID remote, RmiContext rmiContext, int target, int value) {
		// The value at target is overwritten, replacing any earlier value.
		ServerData.instance.recodes[target] = value;
		return true;
	}

	private bool ReceiveUpdatePremiumService(HostID remote, RmiContext rmiContext, Defined.PremiumServiceInfo info) {
		ServerData.instance.premiumServiceInfo = info;
		// The show flag is raised on every update, even when info has not changed.
		ServerData.instance.isShowPremiumService = true;
		return true;
	}

	private bool ReceiveUpdateTutorialReward(HostID remote, RmiContext rmiContext) {
		ServerData.instance.isClearTutorial = true;
		return true;
	}

	#endregion

	#region Proud.net : Stub (social)

	private bool ReceiveUpdateFriendInfo(HostID remote, RmiContext rmiContext, Defined.FriendData fData) {
		// The friends list is replaced whole by the received list, not merged with the old one.
		ServerData.instance.friends = fData.infos;
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.UpdatePlayerInviteList();
		return true;
	}

	// A page of at most ten; a shorter page is the last one.
	private bool ReceiveUpdateRankingData(HostID remote, RmiContext rmiContext, Defined.RankingData data) {
		// Without a factory, the page is dropped and nothing is stored.
		if (FactoryUICommand.instance == null)
			return true;
		// At most ten rows are filled, but SetLastPage gets the full count. For example, 13
		// entries fill slots 0 to 9 and pass 13, while 4 entries fill slots 0 to 3 and pass 4.
		for (int i = 0; i < data.infos.Count && i < 10; i++) {
			Defined.ScoreRankingInfo info = data.infos[i];
			FactoryUICommand.instance.SetRank(i, info.rank, info.nickname, info.score, info.typeCard, 1, info.buddy ? 1 : 0);
		}
		FactoryUICommand.instance.SetLastPage(data.infos.Count);
		return true;
	}

	private bool ReceiveUpdateRankingUser(HostID remote, RmiContext rmiContext, Defined.RankingData user) {
		// Only the first entry is used, and an empty list is ignored.
		if (FactoryUICommand.instance != null && user.infos.Count > 0) {
			Defined.ScoreRankingInfo info = user.infos[0];
			FactoryUICommand.instance.SetMyRank(info.rank, info.nickname, info.score, info.typeCard);
		}
		return true;
	}

	private bool ReceiveUpdateRankingFriends(HostID remote, RmiContext rmiContext, Defined.RankingData data) {
		// The whole ranking data goes to the friends panel, which reads it itself.
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.ui.social.friends.SetFriends(data);
		return true;
	}

	private bool ReceiveUpdateMailbox(HostID remote, RmiContext rmiContext, Defined.MailboxData data) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.ui.social.mailbox.SetMailbox(data);
		return true;
	}

	private bool ReceiveUpdateMailCount(HostID remote, RmiContext rmiContext, int count) {
		// Stored even when no factory is open, so a count shown later is current.
		ServerData.instance.mailCount = count;
		return true;
	}

	#endregion
}

// Server: the client's game-server connection (title path: connect, version, login, user info).
using System;
using UnityEngine;
using Nettention.Proud;

public partial class Server : MonoBehaviour
{
	public enum ServerState
	{
		SS_INIT,
		SS_CONNECTING,
		SS_CONNECTFAILED,
		SS_DISCONNECT,
		SS_JOIN,
		SS_JOINOK,
		SS_VERSIONCHECKOK,
		SS_VERSIONCHECKFAILED,
		SS_LOGIN,
		SS_LOGINOK,
		SS_LOGINFAILED,
		SS_INFOFAILED,
		SS_COMPLETE
	}

	public enum MatchState { MS_INIT, MS_MATCHING_REQ, MS_MATCHING, MS_CANCELMATCHING_REQ, MS_WAITINGROOM }

	public enum PlayState { PS_WAIT, PS_READY }

	// Sent as the match type of C2S RequestMatch; the stand-in game server uses the same numbers.
	public enum PlayType { PT_NONE, PT_Team4, PT_FreeForAll8, PT_RAID, PT_Campain }

	// S2C JoinResult, LoginResult and UpdateSetNewPassword result codes (shared with the stand-in game server).
	public const int JOIN_OK = 1;
	public const int LOGIN_FAILED = 0;
	public const int LOGIN_OK = 1;
	public const int LOGIN_UNKNOWN_ID = 2;
	public const int LOGIN_NO_PASSWORD = 3;
	public const int LOGIN_DUPLICATE = 4;
	public const int SET_PASSWORD_OK = 1;

	private static Server s_instance;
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

	public ServerState serverState = ServerState.SS_INIT;

	private NetClient netClient;
	private NetConnectionParam netParam;
	private C2S.Proxy send;
	private S2C.Stub receive;
	private C2C.Proxy sendP2P;
	private C2C.Stub receiveP2P;
	// UserInfo comes right behind LoginResult; it is applied a frame later so the title sees SS_LOGINOK first.
	private Defined.ServerData userInfo;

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

		netParam.protocolVersion = new Nettention.Proud.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

		netClient.JoinServerCompleteHandler = JoinServerComplete;
		netClient.LeaveServerHandler = LeaveServer;
		netClient.ErrorHandler = OnError;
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
		AttachRoomHandlers();
	}

	private void Update() {
		if (userInfo != null) {
			ServerData.instance.SetUserInfo(userInfo);
			userInfo = null;
			serverState = ServerState.SS_COMPLETE;
		}
		netClient.FrameMove();
		UpdateRoom();
	}

	private void OnDestroy() {
		if (netClient != null) {
			netClient.Disconnect();
			netClient.Dispose();
		}
	}

	#region Proud.net : Callback

	private void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer) {
		if (info.errorType == ErrorType.Ok) {
			serverState = ServerState.SS_JOIN;
		} else {
			Debug.Log("Server, connect failed : " + info.ToString());
			serverState = ServerState.SS_CONNECTFAILED;
		}
	}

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
		netClient.Disconnect();
		serverState = ServerState.SS_INIT;
	}

	public void RequestConnect() {
		netParam.serverIP = Shared.serverIP;
		netParam.serverPort = Shared.serverPort;
		serverState = netClient.Connect(netParam) ? ServerState.SS_CONNECTING : ServerState.SS_CONNECTFAILED;
	}

	public void Disconnect() {
		netClient.Disconnect();
		serverState = ServerState.SS_DISCONNECT;
	}

	public void RequestCheckVersion() {
		send.VersionAsk(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestLogin(string id, string password, int mode) {
		serverState = ServerState.SS_LOGIN;
		send.Login(HostID.HostID_Server, RmiContext.ReliableSend, id, password, mode, (int)Shared.currentLocationType);
	}

	public void RequestChangeNickname(string nickname) {
		send.RequestChangeNickname(HostID.HostID_Server, RmiContext.ReliableSend, nickname);
	}

	public void RequestNoticeData() {
		ServerData.instance.isReadyNotice = false;
		send.RequestNoticeData(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestSetNewPassword(string password) {
		send.RequestSetNewPassword(HostID.HostID_Server, RmiContext.ReliableSend, password);
	}

	#endregion

	#region Proud.net : Stub

	// The server names the version it accepts; any other client version is refused.
	private bool ReceiveVersionReq(HostID remote, RmiContext rmiContext, Defined.VersionInfo ver) {
		string version = ver.main + "." + ver.server + "." + ver.sub;
		serverState = version == GameVersion.GetVersionString() ? ServerState.SS_VERSIONCHECKOK : ServerState.SS_VERSIONCHECKFAILED;
		return true;
	}

	private bool ReceiveJoinResult(HostID remote, RmiContext rmiContext, int result) {
		serverState = result == JOIN_OK ? ServerState.SS_JOINOK : ServerState.SS_CONNECTFAILED;
		return true;
	}

	// No-password and duplicate logins stay in SS_LOGIN: the title keeps the id while it asks for a password,
	// and a duplicate login goes on once the server has closed the other session.
	private bool ReceiveLoginResult(HostID remote, RmiContext rmiContext, int result) {
		switch (result) {
		case LOGIN_OK:
			serverState = ServerState.SS_LOGINOK;
			break;
		case LOGIN_NO_PASSWORD:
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
		userInfo = data;
		return true;
	}

	private bool ReceiveUserInfoFail(HostID remote, RmiContext rmiContext) {
		serverState = ServerState.SS_INFOFAILED;
		return true;
	}

	private bool ReceiveUpdateNickname(HostID remote, RmiContext rmiContext, string nickname) {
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
		Disconnect();
		if (ServerAlert.IsActive() == false)
			ServerAlert.instance.Active(StringTable.instance.GetString("servererror"), false);
		return true;
	}

	#endregion
}

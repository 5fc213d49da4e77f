/*
 * Runs a one-time startup handshake with a ProudNet server that loads game data tables and
 * language data. Start builds the client, binds the send proxy and receive stub, and registers the
 * callbacks. Connect, called from outside, then opens the connection. Control flows as a chain: a
 * successful join requests the XML data set, its arrival fills the table singletons and game
 * options and then requests language data, and that reply sets isContactComplete. Update must keep
 * pumping the client in between so these callbacks fire.
 */
using System;
using UnityEngine;
using Nettention.Proud;


public class PreContact : MonoBehaviour {

	#region Proud.net

	/// <summary>
	/// This value is the only item added to the user data that travels with the connect request.
	/// </summary>
	private const int PRE_CONTACT = 100;

	private NetClient netClient = null;
	private NetConnectionParam netParam = null;

	private C2S_PreContact.Proxy send = null; 
	private S2C_PreContact.Stub receive = null;

	#endregion

	#region variable

	/// <summary>
	/// Gates FrameMove in Update. It is set by a true return from Connect or by a join that
	/// completes with ErrorType.Ok, and nothing in this class clears it.
	/// </summary>
	private bool isConnect = false;
	/// <summary>
	/// Turns true only when the language data arrives, which is the last step of the handshake
	/// chain. Other code can poll it to know the tables are ready.
	/// </summary>
	public bool isContactComplete;

	public Defined.XMLDataSet data;
	public Defined.LocalData local;

	#endregion


	/// <summary>
	/// Must run before Connect, because Connect writes into netParam and uses netClient, and both
	/// are still null until this method runs.
	/// </summary>
	private void Start () {
		// Proud.net 초기화
		netClient = new NetClient();
		netParam = new NetConnectionParam();
		send = new C2S_PreContact.Proxy();
		receive = new S2C_PreContact.Stub();

		// Proxy, Stub 바인딩
		netClient.AttachProxy(send);
		// The stub's delegate fields, assigned at the end of this method, are what the client
		// invokes when the server calls back.
		netClient.AttachStub(receive);

		// 프로토콜버전 명시
		netParam.protocolVersion = new Nettention.Proud.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

		// 유저데이터 설정 : Serial Request 처리
		ByteArray userData = new ByteArray();
		// Sent to the server with the connection request.
		userData.Add(PRE_CONTACT);
		netParam.SetUserData(userData);

		// NetClient의 Callback 메소드 등록
		netClient.JoinServerCompleteHandler = JoinServerComplete;
		netClient.LeaveServerHandler = LeaveServer;
		netClient.P2PMemberJoinHandler = P2PMemberJoin;
		netClient.P2PMemberLeaveHandler = P2PMemberLeave;
		netClient.ErrorHandler = OnError;
		netClient.WarningHandler = OnWarning;
		netClient.InformationHandler = OnInformation;
		netClient.ExceptionHandler = OnException;

		// Stub Receiver 등록
		receive.UpdateXMLDataSet = ReceiveUpdateXMLDataSet;
		receive.UpdateLocalData = ReceiveUpdateLocalData;
	}
	
	private void Update () {
		// Without this pump, the join result and received RMI messages are never dispatched to the
		// handlers below.
		if(isConnect) netClient.FrameMove();
	}
	/// <summary>
	/// Skipped when Start never ran and netClient is still null.
	/// </summary>
	void OnDestroy () {
		if(netClient != null) {
			netClient.Disconnect();
			netClient.Dispose();
		}
	}



	#region Proud.net : Callback

	/// <summary>
	/// On any error the method returns without requesting data, so the handshake stops there and
	/// isContactComplete stays false.
	/// </summary>
	private void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer) {
		if (info.errorType != ErrorType.Ok)
			return;
		Debug.Log("PreContact, Connected..");
		isConnect = true;
		// Step one of the chain. The reply arrives in ReceiveUpdateXMLDataSet.
		send.ReqXMLDataSet(HostID.HostID_Server, RmiContext.ReliableSend); 
	}
	
	private void LeaveServer(ErrorInfo info) {
		Debug.Log("Leave server : " + ErrorInfo.TypeToString(info.errorType));
	}

	// 그룹에 새로운 멤버가 추가되었다.
	private void P2PMemberJoin(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField) {
	}

	// 그룹에서 멤버가 이탈되었다.
	private void P2PMemberLeave(HostID memberHostID, HostID groupHostID, int memberCount) {
	}

	// 시스템의 모든 오류는 여기에서 처리한다.
	private void OnError(ErrorInfo errorInfo) {
		Debug.Log(errorInfo.ToString());
	}

	// 시스템의 모든 경고는 여기에서 처리한다.
	private void OnWarning(ErrorInfo errorInfo) {
		Debug.Log(errorInfo.ToString());
	}

	// 시스템의 모든 정보는 여기에서 전달된다.
	private void OnInformation(ErrorInfo errorInfo) {
		Debug.Log(errorInfo.ToString());
	}

	// 예외
	private void OnException(HostID remoteID, Exception e) {
		Debug.Log(remoteID + " " + e.ToString());
	}

	#endregion



	#region Proud.net : Stub

	// 서버에서 DataSet을 수신하면 이 메서드가 호출된다.
	private bool ReceiveUpdateXMLDataSet(HostID remote, RmiContext rmiContext, Defined.XMLDataSet data) {
		Debug.Log("Updated Xml Data!");
		this.data = data;

		// All table singletons are parented under one shared "Table" object. A new root is created
		// and kept across scene loads only when none exists, so later calls reuse the same root.
		GameObject tableroot = GameObject.Find("Table");
		if (!tableroot) {
			tableroot = new GameObject("Table");
			DontDestroyOnLoad(tableroot);
		}

		// Each table singleton gets its list straight from the matching field of the received data
		// set.
		AchieveTable.instance.items = data.achieves;
		ActiveSkillTable.instance.items = data.activeSkill;
		APCTable.instance.items = data.APCs;
		CardTable.instance.items = data.cards;
		DailyRewardTable.instance.items = data.dailyRewards;
		DropItemTable.instance.items = data.dropItems;
		InstanceBuffTable.instance.items = data.instanceBuffs;
		MapTable.instance.items = data.maps;
		ReinforcePartTable.instance.items = data.rPart;
		ReinforcePriceTable.instance.items = data.rPrice;
		ReinforceTable.instance.items = data.rStatus;
		ShopResourceTable.instance.items = data.shopResource;
		StatusTable.instance.items = data.status;
		TankStatusTable.instance.items = data.tankStatus;
		TankTable.instance.items = data.tanks;
		CampainInfoTable.instance.items = data.campains;
		APCStatusTable.instance.items = data.apcStatus;

		// Parenting under the persistent root keeps every table alive through scene loads along
		// with it.
		AchieveTable.instance.transform.parent = tableroot.transform;
		ActiveSkillTable.instance.transform.parent = tableroot.transform;
		APCTable.instance.transform.parent = tableroot.transform;
		CardTable.instance.transform.parent = tableroot.transform;
		DailyRewardTable.instance.transform.parent = tableroot.transform;
		DropItemTable.instance.transform.parent = tableroot.transform;
		InstanceBuffTable.instance.transform.parent = tableroot.transform;
		MapTable.instance.transform.parent = tableroot.transform;
		ReinforcePartTable.instance.transform.parent = tableroot.transform;
		ReinforcePriceTable.instance.transform.parent = tableroot.transform;
		ReinforceTable.instance.transform.parent = tableroot.transform;
		ShopResourceTable.instance.transform.parent = tableroot.transform;
		StatusTable.instance.transform.parent = tableroot.transform;
		TankStatusTable.instance.transform.parent = tableroot.transform;
		TankTable.instance.transform.parent = tableroot.transform;
		CampainInfoTable.instance.transform.parent = tableroot.transform;
		APCStatusTable.instance.transform.parent = tableroot.transform;

		// Copies control, camera, reward-chance and loading-screen limits from the server config
		// into the shared options singleton.
		GameOptionData option = GameOptionData.instance;
		option.DiffHorizontal = data.config.controlDiffHorizontal;
		option.DiffVertical = data.config.controlDiffVertical;
		option.CAM_INIT_DISTANCE = data.config.camInitDistance;
		option.CAM_INIT_ELEVATION_ANGEL = data.config.camInitElevationAngle;
		option.CAM_INIT_TRAVERSE_ANGEL = data.config.camInitTraverseAngle;
		option.CAM_INIT_LOOKAT_DISTANCE = data.config.camInitLookAtDistance;
		option.chanceCopper = data.config.ingameAPCRewardCopperChance;
		option.chanceIron = data.config.ingameAPCRewardIronChance;
		option.MinFireTime = data.config.minFireTime;
		option.MAX_IMAGE_COUNT = data.config.maxLoadingImage;
		option.MAX_LABEL_COUNT = data.config.maxLoadingLabel;

		// 언어에 맞는 파일을 요청합니다.
		send.ReqLocalData(HostID.HostID_Server, RmiContext.ReliableSend, (int)SaveData.instance.info.langType);

		// 정렬
		TankTable.instance.SortByIndex();
		ShopResourceTable.instance.SortByIndex();
		return true;
	}

	bool ReceiveUpdateLocalData(HostID remote, RmiContext rmiContext, Defined.LocalData local) {
		// Step three of the chain. It is only requested at the end of ReceiveUpdateXMLDataSet, so
		// the "Table" root has already been created by that point.
		Debug.Log("Updated Language Data!!");
		isContactComplete = true;
		this.local = local;

		GameObject tableroot = GameObject.Find("Table");
		// The gem price table comes from the language-specific data, not from the XML data set.
		GemPriceTable.instance.items = local.gemPrice;
		GemPriceTable.instance.transform.parent = tableroot.transform;
		return true;
	}

	#endregion

	// 외부에서 네트워크 커넥팅을 호출합니다.
	public void Connect() {
		Debug.Log("PreContact!! :" + Shared.serverIP);
		// The address and port are read from Shared at call time, so they must be set before this
		// method is called.
		netParam.serverIP = Shared.serverIP;
		netParam.serverPort = Shared.serverPort;
		if ( netClient.Connect( netParam ) == true )
			isConnect = true;
	}


}

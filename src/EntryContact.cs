using UnityEngine;
using Nettention.Proud;
using System;

public class EntryContact : MonoBehaviour
{
	// 전역
	public PreContact preContact;

	#region 로컬
	// NetClient
	NetClient netClient;

	// 넷 파라메터
	NetConnectionParam netParam;

	// RMI 인스턴스
	C2E.Proxy send;
	E2C.Stub receive;

	// 연결 유무
	bool isConnect;
	#endregion

	#region 펑션
	// 생성
	private void Start()
	{
		// NetClient 와 넷 파라메터 생성
		netClient = new NetClient();
		netParam = new NetConnectionParam();

		// RMI 인스턴스 생성
		send = new C2E.Proxy();
		receive = new E2C.Stub();

		// 프락시와 스텁 부착
		netClient.AttachProxy(send);
		netClient.AttachStub(receive);

		// 서버가 접속을 허가하는 버전 확인값과 접속할 서버의 ip, port
		netParam.protocolVersion = new Nettention.Proud.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}");

		netParam.serverIP = "203.0.113.10";
		netParam.serverPort = 4350;

		// 콜백 함수 등록
		netClient.JoinServerCompleteHandler = JoinServerComplete;
		netClient.LeaveServerHandler = LeaveServer;
		netClient.P2PMemberJoinHandler = P2PMemberJoin;
		netClient.P2PMemberLeaveHandler = P2PMemberLeave;

		// 넷 클라이언트 로그 출력 콜백 함수 등록
		netClient.ErrorHandler = OnError;
		netClient.WarningHandler = OnWarning;
		netClient.InformationHandler = OnInformation;
		netClient.ExceptionHandler = OnException;

		// RMI 스텁 등록
		receive.UpdateServerInfo = ReceiveUpdateServerInfo;

		// 서버 접속 요청
		if (netClient.Connect(netParam) == true)
		{
			// 서버 접속 요청이 되었음
			isConnect = true;
		}
	}

	// 갱신
	private void Update()
	{
		if (isConnect == true)
		{
			// 엔진 갱신
			netClient.FrameMove();
		}
	}

	// 종료
	private void OnDestroy()
	{
		if (netClient != null)
		{
			// 접속 해제
			netClient.Disconnect();
			netClient.Dispose();
		}
	}

	// 서버 접속 결과 처리 함수
	void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
	{
		if (info.errorType != ErrorType.Ok)
			return;
		Debug.Log("EntryContact, Connected..");

		isConnect = true;
		send.RequestServerIP(HostID.HostID_Server, RmiContext.ReliableSend, GameVersion.GetVersionString(), (byte)Defined.ConnectType.ENTRY, (byte)SaveData.instance.info.langType);
	}
	
	// 서버에 로그인 실패 또는 서버에서 접속을 끊었을 때 호출됨
	void LeaveServer(ErrorInfo info)
	{
		Debug.Log("Leave server : " + ErrorInfo.TypeToString(info.errorType));
	}
	
	void P2PMemberJoin(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField)
	{
	}

	void P2PMemberLeave(HostID memberHostID, HostID groupHostID, int memberCount)
	{
	}
	
	void OnError(ErrorInfo errorInfo)
	{
		Debug.Log(errorInfo.ToString());
	}
	
	void OnWarning(ErrorInfo errorInfo)
	{
		Debug.Log(errorInfo.ToString());
	}
	
	void OnInformation(ErrorInfo errorInfo)
	{
		Debug.Log(errorInfo.ToString());
	}
	
	void OnException(HostID remoteID, Exception e)
	{
		Debug.Log(remoteID + " " + e.ToString());
	}

	#region 받기
	bool ReceiveUpdateServerInfo(HostID remote, RmiContext rmiContext, byte category, string str, string msg)
	{
		switch ((Defined.ServerStatus) category)
		{
			case Defined.ServerStatus.LIVE:
				Shared.serverIP = str;
				PreContact();
				break;

			case Defined.ServerStatus.OLD:

				if (ServerAlert.IsActive() == false)
				{
					ServerAlert.instance.Active(msg, true);
					Application.OpenURL(str);
				}
				break;

			case Defined.ServerStatus.MEINTENENCE:

				if (ServerAlert.IsActive() == false)
				{
					ServerAlert.instance.Active(msg, true);
				}
				break;
		}

		return true;
	}

	private void PreContact()
	{
		preContact.Connect();
	}
	#endregion

	#endregion
}

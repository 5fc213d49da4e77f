/*
 * Shows one room member slot with its name, picture, badges, ping and a speech bubble. Update does
 * work only in the factory scene. There, if the player is in a room and this slot's hostID has a
 * chat entry, the entry's display time is counted down and the bubble stays visible while time
 * remains. In every other factory-scene case the bubble is hidden.
 */
using UnityEngine;
using Nettention.Proud;

/// <summary>
/// User interface room member.
/// </summary>
public class UIInterfaceRoomMember : MonoBehaviour 
{
	[System.Serializable] public class SpeechMessageBox
	{
		public UISprite 	background;
		public UILabel msg;
		public TweenAlpha tweenAlpha;
	}
	
	/// <summary>
	/// HostID_None marks a slot with no member, and Update then hides the bubble.
	/// </summary>
	[HideInInspector] public HostID hostID = HostID.HostID_None;
	
	public UILabel userName;
	public UISprite picture;
	public UISprite leader;
	public UISprite player;
	public GameObject optionButton;
	public UILabel state;
	public UISprite team;
	public UISprite[] ping;
	public SpeechMessageBox msgBox;
	
	ServerData serverData;
	Server server;
	
	bool isIngame = false;
	
	void Start()
	{
		this.server = Server.instance;
		this.serverData = ServerData.instance;
		
		if (msgBox.background != null)
			NGUITools.SetActive(msgBox.background.gameObject, false);
		
		// True in every scene except the one named factory, which is the only scene where Update
		// runs its chat logic.
		isIngame = Application.loadedLevelName != "factory";
	}
	
	void Update()
	{
		if (!isIngame)
		{
			if (server.IsRoom())
			{
				if (hostID != HostID.HostID_None && server.IsValidHostID(hostID)) 
				{
					if (serverData.roomChat.ContainsKey(hostID) == true)
					{
						// 멤버 채팅 정보 업데이트
						Defined.RoomChatData data = serverData.roomChat[hostID];
						
						// 켜져있을 경우 시간 업데이트 해줌
						if (data.ignoreTime > 0.0f)
						{
							// Reduces the entry's remaining time by the frame time and floors it
							// at zero. The message text is only refreshed while time is left.
							data.ignoreTime = Mathf.Max(data.ignoreTime - Time.smoothDeltaTime, 0.0f);
							
							msgBox.msg.text = data.msg;
						}

						// 채팅창 On
						NGUITools.SetActive(msgBox.background.gameObject, 
						                    data.ignoreTime > 0.0f);
						
						// Returns early so that the hide below does not override the state just
						// set.
						return;
					}
				}
			}
			
			// 범위를 벗어났을 경우 비활성
			NGUITools.SetActive(msgBox.background.gameObject, false);
		}
	}
}

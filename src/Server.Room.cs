// Server, room and match part: room members, matching and room requests, the room's P2P traffic and the in-game messages.
using System;
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;

public partial class Server
{
	/// <summary>
	/// One per member of the current room, keyed by HostID in roomMembers; ReceiveRoomMemberInfo
	/// adds it, and it goes when the P2P group reports the member left or the room is cleared.
	/// </summary>
	public class RoomMember
	{
		public HostID hostID;
		public string name;
		public Defined.TankInfo tank;
		public Defined.CardInfo card;
		/// <summary>
		/// PS_READY after the server's Ready or the member's own UpdateMemberState, back to PS_WAIT
		/// on CancelReady and again for everyone at StartMatch.
		/// </summary>
		public PlayState state = PlayState.PS_WAIT;
		// 0 (fast) .. 1 (PING_MAX_MS or slower): the room slot shows fewer ping bars as it grows.
		public float pingDelay;
		/// <summary>
		/// Stays -1 until RoomMemberSkill lists this member.
		/// </summary>
		public int skill = -1;
		/// <summary>
		/// Stored by ReceiveSetIdentifier, the same number the queued ME_SETIDENTIFIER event
		/// carries when the stage builds the tank.
		/// </summary>
		public int identifier;
		/// <summary>
		/// Set by LoadComplete and cleared at StartMatch; the stage counts these for its "wait n/m"
		/// text.
		/// </summary>
		public bool isLoadComplete;
		// The member's tank in the match scene; the stage sets it when it builds the tank.
		public ObjectState objectState;
	}

	// A computer tank, keyed by its slot in aiMembers; the stage sets objectState when it builds the tank.
	public class AIMember
	{
		/// <summary>
		/// Copied from UpdateAIInfo's info.type.
		/// </summary>
		public int type;
		/// <summary>
		/// Stored by UpdateAIIdentifier before its event is queued.
		/// </summary>
		public int identifier;
		public ObjectState objectState;
	}

	/// <summary>
	/// The Receive handlers below queue one of these instead of touching the scene, because a
	/// message can arrive while the match scene is still loading.
	/// </summary>
	public enum MatchEventType
	{
		ME_LOADCOMPLETE,	// a = hostID
		ME_PLAYMATCH,		// time = start time
		ME_SETIDENTIFIER,	// a = hostID, b = identifier
		ME_AIIDENTIFIER,	// a = aiSlot, b = identifier
		ME_AIINFO,			// a = aiSlot, data = Defined.AIInfo
		ME_AIPLAYER,		// a = AIIndex, b = type
		ME_WAVEINFO,		// data = Defined.WaveData
		ME_REGEN,			// a = identifier, b = genIndex
		ME_DEAD,			// a = deader, b = killer
		ME_AIDEAD,			// a = aiSlot, b = killer
		ME_BROADCAST,		// a = attacker's identifier, b = target's
		ME_RAIDTIMELIMIT,	// a = added time
		ME_RESULT,			// mvpInfo and resultInfo hold the result; goes to GameMode.ResultGame
		ME_ACTIVESKILL,		// remote = the member who used the skill
		ME_STAGEBOMBER		// remote = sender, pos, dir
	}

	// An in-game message kept until the match scene's stage exists; UpdateRoom sends each one to the stage
	// as SendMessage("OnMatchEvent", e), in the order they came.
	public class MatchEvent
	{
		public MatchEventType type;
		public HostID remote;
		public int a, b;
		public Vector3 pos, dir;
		/// <summary>
		/// Filled only for ME_AIINFO (a Defined.AIInfo) and ME_WAVEINFO (a Defined.WaveData); the
		/// stage casts it back by type.
		/// </summary>
		public object data;
	}

	public const int ROOM_TIMER = 30;			// seconds from SetRoomTimer to the leader's auto start
	public const float CHAT_SHOW_TIME = 5f;		// seconds a chat bubble stays over its slot
	/// <summary>
	/// A round trip of this many milliseconds or more gives pingDelay 1.
	/// </summary>
	public const float PING_MAX_MS = 1000f;
	/// <summary>
	/// Seconds between two EchoReq sends while in a room.
	/// </summary>
	public const float PING_INTERVAL = 1f;

	// ActiveMove ctrlbit: the signs of ObjectState.moveVertical and moveHorizontal.
	public const int CTRL_FORWARD = 1;
	/// <summary>
	/// moveVertical has one sign, so FORWARD and BACKWARD are never both set; the same goes for
	/// RIGHT and LEFT.
	/// </summary>
	public const int CTRL_BACKWARD = 2;
	public const int CTRL_RIGHT = 4;
	public const int CTRL_LEFT = 8;

	/// <summary>
	/// The REQ states are set when a request goes out, MS_MATCHING and MS_INIT when the server
	/// answers; MS_WAITINGROOM lasts from RoomInfo until the room is left, through the match as
	/// well.
	/// </summary>
	public MatchState matchState = MatchState.MS_INIT;
	public PlayType currentPlayType = PlayType.PT_NONE;
	/// <summary>
	/// Sorted by HostID: the stage's Alliance walks Keys in this order to find a member's slot, so
	/// this order decides the teams.
	/// </summary>
	public SortedList<HostID, RoomMember> roomMembers = new SortedList<HostID, RoomMember>();
	/// <summary>
	/// Keyed by room slot (aiSlot), not by identifier.
	/// </summary>
	public Dictionary<int, AIMember> aiMembers = new Dictionary<int, AIMember>();
	public HostID leaderHostID = HostID.HostID_None;
	/// <summary>
	/// The room's P2P group as the last P2P join reported it; every sendP2P call goes here, and the
	/// ping stops while it is HostID_None.
	/// </summary>
	public HostID groupHostID = HostID.HostID_None;
	public int roomID;
	public int maxPoint;
	/// <summary>
	/// The stage looks the campaign up with it and shows mapIndex % 100 as the stage number.
	/// </summary>
	public int mapIndex;
	public int aiRank;

	// Match state the stage reads.
	public Defined.MvpInfo mvpInfo;
	public Defined.ResultInfo resultInfo;
	/// <summary>
	/// Filled by the Receive handlers as messages arrive and emptied by UpdateRoom once a stage
	/// exists; StartMatch and ClearRoom clear it so nothing from an earlier match or room reaches a
	/// new stage.
	/// </summary>
	public Queue<MatchEvent> matchEvents = new Queue<MatchEvent>();

	/// <summary>
	/// The realtimeSinceStartup at which the room timer reaches 0.
	/// </summary>
	private float roomTimerEnd;
	private float nextPingTime;

	public HostID playerHostID {
		get { return netClient.GetLocalHostID(); }
	}

	/// <summary>
	/// Points each server message (receive) and peer message (receiveP2P) at its handler below; no
	/// handler here runs for a message until this has hooked it up.
	/// </summary>
	private void AttachRoomHandlers() {
		netClient.P2PMemberJoinHandler = P2PMemberJoin;
		netClient.P2PMemberLeaveHandler = P2PMemberLeave;

		receive.Matching = ReceiveMatching;
		receive.CancelMatching = ReceiveCancelMatching;
		receive.RoomInfo = ReceiveRoomInfo;
		receive.RoomAIInfo = ReceiveRoomAIInfo;
		receive.ChangeRoomInfo = ReceiveChangeRoomInfo;
		receive.ChangeRoomMap = ReceiveChangeRoomMap;
		receive.ChangeRoomAIRank = ReceiveChangeRoomAIRank;
		receive.RoomMemberInfo = ReceiveRoomMemberInfo;
		receive.RoomMemberSkill = ReceiveRoomMemberSkill;
		receive.SetIdentifier = ReceiveSetIdentifier;
		receive.LeaveRoom = ReceiveLeaveRoom;
		receive.Ready = ReceiveReady;
		receive.CancelReady = ReceiveCancelReady;
		receive.StartMatch = ReceiveStartMatch;
		receive.LoadComplete = ReceiveLoadComplete;
		receive.PlayMatch = ReceivePlayMatch;
		receive.NotifyMemberLeave = ReceiveNotifyMemberLeave;
		receive.SendInviteMessage = ReceiveSendInviteMessage;
		receive.UpdateInviteRoomInfo = ReceiveUpdateInviteRoomInfo;
		receive.FaildJoinInivteRoom = ReceiveFaildJoinInivteRoom;

		receive.Dead = ReceiveDead;
		receive.AIDead = ReceiveAIDead;
		receive.Regen = ReceiveRegen;
		receive.ResultMatch = ReceiveResultMatch;
		receive.IngameBroadcastMessage = ReceiveIngameBroadcastMessage;
		receive.UpdateAIPlayer = ReceiveUpdateAIPlayer;
		receive.UpdateAIIdentifier = ReceiveUpdateAIIdentifier;
		receive.UpdateAIInfo = ReceiveUpdateAIInfo;
		receive.UpdateWaveInfo = ReceiveUpdateWaveInfo;
		receive.UpdateRaidTimeLimit = ReceiveUpdateRaidTimeLimit;

		receiveP2P.EchoReq = ReceiveEchoReq;
		receiveP2P.EchoAsk = ReceiveEchoAsk;
		receiveP2P.ActiveMove = ReceiveActiveMove;
		receiveP2P.ActiveTarget = ReceiveActiveTarget;
		receiveP2P.ActiveAttack = ReceiveActiveAttack;
		receiveP2P.ActiveHit = ReceiveActiveHit;
		receiveP2P.ActiveHeal = ReceiveActiveHeal;
		receiveP2P.ActiveErect = ReceiveActiveErect;
		receiveP2P.ActiveSkill = ReceiveActiveSkill;
		receiveP2P.ActiveBuff = ReceiveActiveBuff;
		receiveP2P.ActiveStageBomber = ReceiveActiveStageBomber;
		receiveP2P.ActiveRam = ReceiveActiveRam;
		receiveP2P.UpdateAIPathPos = ReceiveUpdateAIPathPos;
		receiveP2P.UpdateAIMove = ReceiveUpdateAIMove;
		receiveP2P.UpdateAITarget = ReceiveUpdateAITarget;
		receiveP2P.UpdateAIAttack = ReceiveUpdateAIAttack;
		receiveP2P.UpdateAIErect = ReceiveUpdateAIErect;
		receiveP2P.UpdateAIHit = ReceiveUpdateAIHit;
		receiveP2P.UpdateAIRam = ReceiveUpdateAIRam;
		receiveP2P.SetRoomTimer = ReceiveSetRoomTimer;
		receiveP2P.UpdateMemberState = ReceiveUpdateMemberState;
		receiveP2P.SendChatMessage = ReceiveSendChatMessage;
	}

	// Room timer countdown, ping, and the hand-off of in-game messages to the match scene's stage.
	private void UpdateRoom() {
		ServerData serverData = ServerData.instance;
		// Above 0 means a countdown is running; -1 (set by ClearRoom and StartMatch) leaves it
		// alone. Realtime keeps counting while timeScale is 0. For example, with roomTimerEnd
		// 100.2 and now 95.5, the timer shows CeilToInt(4.7) = 5.
		if (serverData.roomTimer > 0)
			serverData.roomTimer = Mathf.Max(Mathf.CeilToInt(roomTimerEnd - Time.realtimeSinceStartup), 0);

		// Once per PING_INTERVAL, sent unreliably, since a lost ping is simply replaced by the
		// next one; each peer echoes the clock value back and ReceiveEchoAsk turns the gap into
		// pingDelay.
		if (IsRoom() && groupHostID != HostID.HostID_None && Time.realtimeSinceStartup >= nextPingTime) {
			nextPingTime = Time.realtimeSinceStartup + PING_INTERVAL;
			sendP2P.EchoReq(groupHostID, RmiContext.UnreliableSend, PingClock());
		}

		// The loop ends, leaving the rest queued, while GameMode or its stage is missing, so
		// events that came during the scene load wait for the stage; ME_RESULT goes to GameMode's
		// ResultGame instead of the stage.
		while (matchEvents.Count > 0 && GameMode.instance != null && GameMode.instance.stage != null) {
			MatchEvent e = matchEvents.Dequeue();
			if (e.type == MatchEventType.ME_RESULT)
				GameMode.instance.SendMessage("ResultGame");
			else
				GameMode.instance.stage.SendMessage("OnMatchEvent", e);
		}
	}

	/// <summary>
	/// Milliseconds since startup, cut to int; only the gap between two readings on this client is
	/// used.
	/// </summary>
	private static int PingClock() {
		return (int)(Time.realtimeSinceStartup * 1000f);
	}

	private void AddMatchEvent(MatchEventType type, int a, int b) {
		matchEvents.Enqueue(new MatchEvent { type = type, a = a, b = b });
	}

	// Back to no room: the state a LeaveRoom answer or a local leave leaves behind.
	private void ClearRoom() {
		// roomID, mapIndex and currentPlayType keep their last values; ReceiveRoomInfo treats any
		// room as new while not in a room.
		matchState = MatchState.MS_INIT;
		roomMembers.Clear();
		aiMembers.Clear();
		leaderHostID = HostID.HostID_None;
		groupHostID = HostID.HostID_None;
		matchEvents.Clear();
		// -1 stops UpdateRoom's countdown.
		ServerData.instance.roomTimer = -1;
		ServerData.instance.roomChat.Clear();
	}

	/// <summary>
	/// Null for a HostID not in the room.
	/// </summary>
	private RoomMember GetRoomMember(HostID hostID) {
		RoomMember member;
		roomMembers.TryGetValue(hostID, out member);
		return member;
	}

	private ObjectState GetMemberObject(HostID hostID) {
		RoomMember member = GetRoomMember(hostID);
		return member != null ? member.objectState : null;
	}

	// The AI of a slot, made on first use: room AI slots come with RoomAIInfo, wave AIs with their first message.
	public AIMember GetAIMember(int aiSlot) {
		AIMember ai;
		if (!aiMembers.TryGetValue(aiSlot, out ai)) {
			ai = new AIMember();
			aiMembers.Add(aiSlot, ai);
		}
		return ai;
	}

	/// <summary>
	/// Unlike GetAIMember it never adds a slot; null for an unknown slot or one whose tank isn't
	/// built yet.
	/// </summary>
	private ObjectState GetAIObject(int aiSlot) {
		AIMember ai;
		return aiMembers.TryGetValue(aiSlot, out ai) ? ai.objectState : null;
	}

	// Ram damage is applied once: by the leader for a computer tank, by the owner for a player's tank.
	private void ApplyRam(ObjectState rammer, int targetIdentifier, float power) {
		ObjectState target = Identifiers.instance.GetObject(targetIdentifier);
		if (rammer == null || target == null)
			return;
		// The sender calls this directly and each peer calls it from the P2P message, so every
		// client runs this check for the same ram and only one passes it; DontRequireReceiver lets
		// a target without OnRam go by without an error.
		if (target.isAI ? IsLeader() : target == GetMemberObject(playerHostID))
			target.SendMessage("OnRam", new Defined.RamData { rammer = rammer, power = power }, SendMessageOptions.DontRequireReceiver);
	}

	private void StartRoomTimer(int nowTime) {
		// nowTime is the sender's DateTime.UtcNow.Second; a gap beyond the timer is taken as clock skew.
		int elapsed = (DateTime.UtcNow.Second - nowTime + 60) % 60;
		if (elapsed >= ROOM_TIMER)
			elapsed = 0;
		roomTimerEnd = Time.realtimeSinceStartup + ROOM_TIMER - elapsed;
		ServerData.instance.roomTimer = ROOM_TIMER - elapsed;
	}

	private void SetRoomChat(HostID hostID, string message) {
		// One bubble per member: a new message replaces the last and sets ignoreTime back to
		// CHAT_SHOW_TIME.
		ServerData.instance.roomChat[hostID] = new Defined.RoomChatData { msg = message, ignoreTime = CHAT_SHOW_TIME };
	}

	#region Proud.net : P2P group

	private void P2PMemberJoin(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField) {
		// Only the group's id is kept; the members come from the server's RoomMemberInfo.
		this.groupHostID = groupHostID;
	}

	// No S2C message tells that another member left the room: the P2P group does.
	private void P2PMemberLeave(HostID memberHostID, HostID groupHostID, int memberCount) {
		// Leave reports for any other group are ignored.
		if (groupHostID != this.groupHostID)
			return;
		// This client leaving drops the group, which stops UpdateRoom's ping; another member
		// leaving takes it and its chat bubble off the room.
		if (memberHostID == playerHostID) {
			this.groupHostID = HostID.HostID_None;
		} else {
			roomMembers.Remove(memberHostID);
			ServerData.instance.roomChat.Remove(memberHostID);
		}
	}

	#endregion

	#region Room queries

	public bool IsRoom() {
		return matchState == MatchState.MS_WAITINGROOM;
	}

	public bool IsMatching() {
		return matchState == MatchState.MS_MATCHING_REQ || matchState == MatchState.MS_MATCHING;
	}

	public bool IsRoomAlone() {
		// Also true for an empty list.
		return roomMembers.Count <= 1;
	}

	public bool IsRoomReady() {
		RoomMember member = GetRoomMember(playerHostID);
		return member != null && member.state == PlayState.PS_READY;
	}

	public bool IsRoomWait() {
		return IsRoom() && !IsRoomReady();
	}

	// Only inside a room: outside one both HostIDs are HostID_None.
	public bool IsLeader() {
		return IsRoom() && playerHostID == leaderHostID;
	}

	public bool IsLeaderReady() {
		// False while the leader isn't listed.
		RoomMember member = GetRoomMember(leaderHostID);
		return member != null && member.state == PlayState.PS_READY;
	}

	public bool IsValidHostID(HostID hostID) {
		return roomMembers.ContainsKey(hostID);
	}

	#endregion

	#region Room requests

	public void RequestMatch(int tankType, PlayType type, bool isCreateRoom) {
		currentPlayType = type;
		// Stays MS_MATCHING_REQ until the server answers with Matching or CancelMatching.
		matchState = MatchState.MS_MATCHING_REQ;
		send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, tankType, (int)type, isCreateRoom);
	}

	public void CancelMatch() {
		// Cleared to MS_INIT only when the server's CancelMatching answer comes.
		matchState = MatchState.MS_CANCELMATCHING_REQ;
		send.CancelMatch(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	// The chosen active skill goes first; nothing else sends it.
	public void RequestReady() {
		send.SelectSkill(HostID.HostID_Server, RmiContext.ReliableSend, ServerData.instance.selectSkill);
		send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void CancelReady() {
		send.CancelReady(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestAutoStart() {
		// As in RequestReady, the chosen skill goes before the auto-start request.
		send.SelectSkill(HostID.HostID_Server, RmiContext.ReliableSend, ServerData.instance.selectSkill);
		send.RequestAutoStart(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	// The factory redraws its menu at once, so the room is left locally too.
	public void LeaveRoom() {
		send.LeaveRoom(HostID.HostID_Server, RmiContext.ReliableSend);
		// A later LeaveRoom answer from the server runs ClearRoom again on the already empty
		// state.
		ClearRoom();
	}

	public void ChangeGameMap(int mapIndex) {
		send.RequestChangeRoomMap(HostID.HostID_Server, RmiContext.ReliableSend, mapIndex);
	}

	public void ChangeAIRank(int aiRank) {
		send.RequestChangeRoomAIRank(HostID.HostID_Server, RmiContext.ReliableSend, aiRank);
	}

	public void RequestAddAIPlayer(int aiSlot) {
		send.RequestAddAI(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot);
	}

	// No S2C message removes an AI slot, so it goes here.
	public void RequestDeleteAIPlayer(int aiSlot) {
		send.RequestDeleteAI(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot);
		aiMembers.Remove(aiSlot);
	}

	public void RequestBanPlayer(HostID hostID) {
		send.RequestBanPlayer(HostID.HostID_Server, RmiContext.ReliableSend, (int)hostID);
	}

	public void ReqeustPlayerInvite(string FID) {
		// new Guid throws a FormatException when FID is not in a GUID format.
		send.RequestPlayerInvite(HostID.HostID_Server, RmiContext.ReliableSend, new System.Guid(FID));
	}

	public void AcceptInvite(int roomID, int tankType) {
		send.AcceptInvite(HostID.HostID_Server, RmiContext.ReliableSend, roomID, tankType);
	}

	public void RequestUpdateInviteRoomInfo() {
		send.RequestInviteRoomInfo(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	#endregion

	#region Match requests

	public void RequestLoadComplete() {
		send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestDead(int killer) {
		send.RequestDead(HostID.HostID_Server, RmiContext.ReliableSend, killer);
	}

	public void ModeCommand(int cmd) {
		send.ModeCommand(HostID.HostID_Server, RmiContext.ReliableSend, cmd);
	}

	// Every peer's copy of the AI dies; only the leader reports it.
	public void RequestAIDead(int aiSlot, int killer, int tankIndex) {
		if (IsLeader())
			send.RequestAIDead(HostID.HostID_Server, RmiContext.ReliableSend, aiSlot, killer, tankIndex);
	}

	public void RequestApplicationPause() {
		send.ApplicationPause(HostID.HostID_Server, RmiContext.ReliableSend);
	}

	public void RequestGetRewardItem(int type, int value) {
		send.RequestGetRewardItem(HostID.HostID_Server, RmiContext.ReliableSend, type, value);
	}

	#endregion

	#region P2P requests (to the room's P2P group, which does not echo to the sender)

	public void P2PSetRoomTimer(int nowTime) {
		// The group doesn't echo to the sender, so the sender's own countdown starts here from the
		// same nowTime.
		sendP2P.SetRoomTimer(groupHostID, RmiContext.ReliableSend, nowTime);
		StartRoomTimer(nowTime);
	}

	public void P2PSendChatMessage(string message) {
		sendP2P.SendChatMessage(groupHostID, RmiContext.ReliableSend, message);
		// The sender's own bubble is set here for the same reason.
		SetRoomChat(playerHostID, message);
	}

	public void P2PActiveMove(ObjectState state) {
		// For example, moveVertical 1 and moveHorizontal -1 give 1 | 8 = 9, which
		// ReceiveActiveMove decodes back to 1 and -1.
		int ctrlbit = (state.moveVertical > 0 ? CTRL_FORWARD : 0) | (state.moveVertical < 0 ? CTRL_BACKWARD : 0)
			| (state.moveHorizontal > 0 ? CTRL_RIGHT : 0) | (state.moveHorizontal < 0 ? CTRL_LEFT : 0);
		// Unreliable: GameStage sends the pose again every MOVE_SEND_INTERVAL while the tank
		// moves, so a lost one is soon replaced.
		sendP2P.ActiveMove(groupHostID, RmiContext.UnreliableSend, state.transform.position, state.transform.rotation.eulerAngles, ctrlbit);
	}

	public void P2PActiveTarget(int identifier) {
		sendP2P.ActiveTarget(groupHostID, RmiContext.ReliableSend, identifier);
	}

	public void P2PActiveAttack(bool isFire) {
		sendP2P.ActiveAttack(groupHostID, RmiContext.ReliableSend, isFire);
	}

	public void P2PActiveHit(int nowHP) {
		sendP2P.ActiveHit(groupHostID, RmiContext.ReliableSend, nowHP);
	}

	public void P2PActiveHeal(int nowHP) {
		sendP2P.ActiveHeal(groupHostID, RmiContext.ReliableSend, nowHP);
	}

	public void P2PActiveErect() {
		sendP2P.ActiveErect(groupHostID, RmiContext.ReliableSend);
	}

	public void P2PActiveSkill() {
		sendP2P.ActiveSkill(groupHostID, RmiContext.ReliableSend);
	}

	public void P2PActiveBuff(int buffIndex) {
		sendP2P.ActiveBuff(groupHostID, RmiContext.ReliableSend, buffIndex);
	}

	public void P2PActiveStageBomber(Vector3 pos, Vector3 dir) {
		sendP2P.ActiveStageBomber(groupHostID, RmiContext.ReliableSend, pos, dir);
	}

	public void P2PActiveRam(int targetIdentifier, float rammingPower) {
		sendP2P.ActiveRam(groupHostID, RmiContext.ReliableSend, targetIdentifier, rammingPower);
		// The group doesn't echo, so this client runs the same ApplyRam check its peers run on the
		// message.
		ApplyRam(GetMemberObject(playerHostID), targetIdentifier, rammingPower);
	}

	public void P2PUpdateAIMove(int aiSlot, Vector3 rot, Vector3 pos) {
		// Unreliable, as for a player's move.
		sendP2P.UpdateAIMove(groupHostID, RmiContext.UnreliableSend, aiSlot, rot, pos);
	}

	// The leader's own AI moves only through SetPathPos, so it is applied here as well.
	public void P2PUpdateAIPathPos(int aiSlot, Vector3 to, Vector3 from) {
		sendP2P.UpdateAIPathPos(groupHostID, RmiContext.ReliableSend, aiSlot, to, from);
		ObjectState state = GetAIObject(aiSlot);
		if (state != null)
			state.SendMessage("SetPathPos", to);
	}

	public void P2PUpdateAITarget(int aiSlot, int identifier) {
		sendP2P.UpdateAITarget(groupHostID, RmiContext.ReliableSend, aiSlot, identifier);
	}

	public void P2PUpdateAIAttack(int aiSlot, bool isFire) {
		sendP2P.UpdateAIAttack(groupHostID, RmiContext.ReliableSend, aiSlot, isFire);
	}

	public void P2PUpdateAIHit(int aiSlot, int nowHP) {
		sendP2P.UpdateAIHit(groupHostID, RmiContext.ReliableSend, aiSlot, nowHP);
	}

	// Every peer rights its own copy; only the leader tells the others.
	public void P2PUpdateAIErect(int aiSlot) {
		if (IsLeader())
			sendP2P.UpdateAIErect(groupHostID, RmiContext.ReliableSend, aiSlot);
	}

	// Every peer's copy collides; only the leader reports the ram, and applies it itself.
	public void P2PUpdateAIRam(int aiSlot, int targetIdentifier, float rammingPower) {
		if (IsLeader()) {
			sendP2P.UpdateAIRam(groupHostID, RmiContext.ReliableSend, aiSlot, targetIdentifier, rammingPower);
			// Sent to the group and applied here, so the leader's own ApplyRam check also runs
			// once.
			ApplyRam(GetAIObject(aiSlot), targetIdentifier, rammingPower);
		}
	}

	#endregion

	#region Proud.net : Stub (room)

	private bool ReceiveMatching(HostID remote, RmiContext rmiContext) {
		// The server has taken the request and is looking for a room.
		matchState = MatchState.MS_MATCHING;
		return true;
	}

	private bool ReceiveCancelMatching(HostID remote, RmiContext rmiContext, int reason) {
		matchState = MatchState.MS_INIT;
		return true;
	}

	// Sent before the room's RoomMemberInfo and RoomAIInfo; a room other than the current one starts empty.
	private bool ReceiveRoomInfo(HostID remote, RmiContext rmiContext, int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite) {
		// A RoomInfo for the room already joined keeps both lists; any other room, or none, clears
		// them before that room's member and AI messages arrive.
		bool isNewRoom = !IsRoom() || this.roomID != roomID;
		if (isNewRoom) {
			roomMembers.Clear();
			aiMembers.Clear();
		}
		this.roomID = roomID;
		this.maxPoint = maxPoint;
		this.mapIndex = mapIndex;
		this.aiRank = aiRank;
		leaderHostID = (HostID)leaderID;
		currentPlayType = (PlayType)mode;
		matchState = MatchState.MS_WAITINGROOM;
		// Only while the factory's UI exists; otherwise just the data changes.
		if (FactoryUICommand.instance != null) {
			if (isInvite)
				FactoryUICommand.instance.AcceptInvite(currentPlayType);
			FactoryUICommand.instance.UpdateAIRank(aiRank);
			if (isNewRoom)
				FactoryUICommand.instance.UpdateLobbyTutorial();
		}
		return true;
	}

	private bool ReceiveRoomAIInfo(HostID remote, RmiContext rmiContext, int aiSlot) {
		// Only makes sure the slot exists; its type and identifier come later with UpdateAIInfo
		// and UpdateAIIdentifier.
		GetAIMember(aiSlot);
		return true;
	}

	// A new leader also takes over the computer tanks in a match.
	private bool ReceiveChangeRoomInfo(HostID remote, RmiContext rmiContext, int leaderID, int maxPoint) {
		leaderHostID = (HostID)leaderID;
		this.maxPoint = maxPoint;
		return true;
	}

	private bool ReceiveChangeRoomMap(HostID remote, RmiContext rmiContext, int mapIndex) {
		this.mapIndex = mapIndex;
		return true;
	}

	private bool ReceiveChangeRoomAIRank(HostID remote, RmiContext rmiContext, int aiRank) {
		this.aiRank = aiRank;
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.UpdateAIRank(aiRank);
		return true;
	}

	// A member already listed keeps its state and tank object; only its data is replaced.
	private bool ReceiveRoomMemberInfo(HostID remote, RmiContext rmiContext, int hostID, string name, Defined.TankInfo tank, Defined.CardInfo card) {
		RoomMember member = GetRoomMember((HostID)hostID);
		if (member == null) {
			member = new RoomMember();
			member.hostID = (HostID)hostID;
			// Adding to the SortedList keeps the HostID order Alliance relies on.
			roomMembers.Add(member.hostID, member);
		}
		member.name = name;
		member.tank = tank;
		member.card = card;
		return true;
	}

	// ids[i] is a member's HostID and skills[i] its active skill.
	private bool ReceiveRoomMemberSkill(HostID remote, RmiContext rmiContext, Defined.SkillInfo info) {
		for (int i = 0; i < info.ids.Length; i++) {
			RoomMember member = GetRoomMember((HostID)info.ids[i]);
			// A HostID not in the room is skipped.
			if (member != null)
				member.skill = info.skills[i];
		}
		return true;
	}

	private bool ReceiveSetIdentifier(HostID remote, RmiContext rmiContext, int hostID, int identifier) {
		RoomMember member = GetRoomMember((HostID)hostID);
		if (member != null)
			member.identifier = identifier;
		// The tank itself is built only when the stage takes this queued event, and only if the
		// member has none yet.
		AddMatchEvent(MatchEventType.ME_SETIDENTIFIER, hostID, identifier);
		return true;
	}

	private bool ReceiveLeaveRoom(HostID remote, RmiContext rmiContext) {
		ClearRoom();
		return true;
	}

	private bool ReceiveReady(HostID remote, RmiContext rmiContext, int hostID) {
		RoomMember member = GetRoomMember((HostID)hostID);
		if (member != null)
			member.state = PlayState.PS_READY;
		return true;
	}

	private bool ReceiveCancelReady(HostID remote, RmiContext rmiContext, int hostID) {
		RoomMember member = GetRoomMember((HostID)hostID);
		if (member != null)
			member.state = PlayState.PS_WAIT;
		return true;
	}

	// The room stays MS_WAITINGROOM through the match, so the factory reopens it afterwards.
	private bool ReceiveStartMatch(HostID remote, RmiContext rmiContext, string map) {
		// Everything from the last match is dropped before the map loads: queued events, the
		// result, ready states, load flags and the links to tanks, whose objects go with the old
		// scene.
		ServerData.instance.roomTimer = -1;
		matchEvents.Clear();
		mvpInfo = null;
		resultInfo = null;
		foreach (RoomMember member in roomMembers.Values) {
			member.state = PlayState.PS_WAIT;
			member.isLoadComplete = false;
			member.objectState = null;
		}
		foreach (AIMember ai in aiMembers.Values)
			ai.objectState = null;
		Application.LoadLevel(map);
		return true;
	}

	private bool ReceiveLoadComplete(HostID remote, RmiContext rmiContext, int hostID) {
		RoomMember member = GetRoomMember((HostID)hostID);
		if (member != null)
			member.isLoadComplete = true;
		// The stage redraws its wait text from every member's flag, so the order of these events
		// doesn't change the count.
		AddMatchEvent(MatchEventType.ME_LOADCOMPLETE, hostID, 0);
		return true;
	}

	private bool ReceivePlayMatch(HostID remote, RmiContext rmiContext, long time) {
		// The stage times the match from Time.time when it handles this event.
		AddMatchEvent(MatchEventType.ME_PLAYMATCH, 0, 0);
		return true;
	}

	// The answer to RequestMemberLeave: the account is gone, so log out as OptionLogout does.
	private bool ReceiveNotifyMemberLeave(HostID remote, RmiContext rmiContext) {
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.MemberLogout();
		Disconnect();
		SceneLoader.instance.Load("logo");
		return true;
	}

	private bool ReceiveSendInviteMessage(HostID remote, RmiContext rmiContext, string inviter, int roomID) {
		// Only a flag is raised; the list of inviting rooms arrives with UpdateInviteRoomInfo.
		ServerData.instance.isNewInviteGame = true;
		return true;
	}

	private bool ReceiveUpdateInviteRoomInfo(HostID remote, RmiContext rmiContext, Defined.InviteData iData) {
		ServerData.instance.inviteRooms = iData.infos;
		if (FactoryUICommand.instance != null)
			FactoryUICommand.instance.UpdateInviteRoomInfo();
		return true;
	}

	// The invite was accepted but the room is gone or full: the user is told, and stays where they were.
	private bool ReceiveFaildJoinInivteRoom(HostID remote, RmiContext rmiContext, int roomID) {
		CharacterMessageBox.instance.Active(StringTable.instance.GetString("inviteRoomFail"));
		return true;
	}

	#endregion

	#region Proud.net : Stub (match)

	private bool ReceiveDead(HostID remote, RmiContext rmiContext, int deader, int killer) {
		// Both numbers are tank identifiers; the stage resolves them through Identifiers and skips
		// a death whose tank isn't found.
		AddMatchEvent(MatchEventType.ME_DEAD, deader, killer);
		return true;
	}

	private bool ReceiveAIDead(HostID remote, RmiContext rmiContext, int aiSlot, int killer) {
		AddMatchEvent(MatchEventType.ME_AIDEAD, aiSlot, killer);
		return true;
	}

	private bool ReceiveRegen(HostID remote, RmiContext rmiContext, int identifier, int genIndex) {
		AddMatchEvent(MatchEventType.ME_REGEN, identifier, genIndex);
		return true;
	}

	private bool ReceiveResultMatch(HostID remote, RmiContext rmiContext, Defined.MvpInfo mvp, Defined.ResultInfo result) {
		// Kept on this object before the event is queued, so the stage's OnResult finds them
		// however late ResultGame runs.
		mvpInfo = mvp;
		resultInfo = result;
		AddMatchEvent(MatchEventType.ME_RESULT, 0, 0);
		return true;
	}

	private bool ReceiveIngameBroadcastMessage(HostID remote, RmiContext rmiContext, int atkID, int targetID) {
		AddMatchEvent(MatchEventType.ME_BROADCAST, atkID, targetID);
		return true;
	}

	private bool ReceiveUpdateAIPlayer(HostID remote, RmiContext rmiContext, int AIIndex, int type) {
		AddMatchEvent(MatchEventType.ME_AIPLAYER, AIIndex, type);
		return true;
	}

	private bool ReceiveUpdateAIIdentifier(HostID remote, RmiContext rmiContext, int aiSlot, int idetifier) {
		// The slot is made here if this is its first message.
		GetAIMember(aiSlot).identifier = idetifier;
		AddMatchEvent(MatchEventType.ME_AIIDENTIFIER, aiSlot, idetifier);
		return true;
	}

	private bool ReceiveUpdateAIInfo(HostID remote, RmiContext rmiContext, int aiSlot, Defined.AIInfo info) {
		// The type is stored at once; the info object itself travels in the event's data.
		GetAIMember(aiSlot).type = info.type;
		matchEvents.Enqueue(new MatchEvent { type = MatchEventType.ME_AIINFO, a = aiSlot, data = info });
		return true;
	}

	private bool ReceiveUpdateWaveInfo(HostID remote, RmiContext rmiContext, Defined.WaveData wData) {
		matchEvents.Enqueue(new MatchEvent { type = MatchEventType.ME_WAVEINFO, data = wData });
		return true;
	}

	private bool ReceiveUpdateRaidTimeLimit(HostID remote, RmiContext rmiContext, int addTime) {
		AddMatchEvent(MatchEventType.ME_RAIDTIMELIMIT, addTime, 0);
		return true;
	}

	#endregion

	#region Proud.net : C2C Stub

	private bool ReceiveEchoReq(HostID remote, RmiContext rmiContext, int count) {
		// Sent straight back to the asking peer with its count untouched, so the asker can work
		// out the round trip.
		sendP2P.EchoAsk(remote, RmiContext.UnreliableSend, count);
		return true;
	}

	// count is this client's PingClock when it asked.
	private bool ReceiveEchoAsk(HostID remote, RmiContext rmiContext, int count) {
		RoomMember member = GetRoomMember(remote);
		if (member != null)
			member.pingDelay = Mathf.Clamp01((PingClock() - count) / PING_MAX_MS);
		return true;
	}

	private bool ReceiveActiveMove(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 rot, int ctrlbit) {
		// remote is the sending peer, so a peer can only move its own member's tank; messages from
		// unknown senders, or for tanks not built yet, are dropped.
		ObjectState state = GetMemberObject(remote);
		if (state != null) {
			state.transform.position = pos;
			state.transform.rotation = Quaternion.Euler(rot);
			// FORWARD is checked first, and so is RIGHT, matching how P2PActiveMove builds the
			// bits.
			state.moveVertical = (sbyte)((ctrlbit & CTRL_FORWARD) != 0 ? 1 : (ctrlbit & CTRL_BACKWARD) != 0 ? -1 : 0);
			state.moveHorizontal = (sbyte)((ctrlbit & CTRL_RIGHT) != 0 ? 1 : (ctrlbit & CTRL_LEFT) != 0 ? -1 : 0);
		}
		return true;
	}

	private bool ReceiveActiveTarget(HostID remote, RmiContext rmiContext, int identifier) {
		ObjectState state = GetMemberObject(remote);
		if (state != null)
			state.target = (identifier > 0) ? Identifiers.instance.GetObject(identifier) : null;
		return true;
	}

	private bool ReceiveActiveAttack(HostID remote, RmiContext rmiContext, bool isfire) {
		ObjectState state = GetMemberObject(remote);
		if (state != null)
			state.isFire = isfire;
		return true;
	}

	private bool ReceiveActiveHit(HostID remote, RmiContext rmiContext, int nowhp) {
		ObjectState state = GetMemberObject(remote);
		// Only a lower hp is applied, as damage of the difference, so a late or repeated ActiveHit
		// never raises hp; hp 80 with nowhp 55 gives AddDamage(25).
		if (state != null && state.hp > nowhp)
			state.AddDamage(state.hp - nowhp);
		return true;
	}

	private bool ReceiveActiveHeal(HostID remote, RmiContext rmiContext, int nowhp) {
		ObjectState state = GetMemberObject(remote);
		// Only a higher hp is applied, as a heal of the difference.
		if (state != null && state.hp < nowhp)
			state.Heal(nowhp - state.hp);
		return true;
	}

	private bool ReceiveActiveErect(HostID remote, RmiContext rmiContext) {
		ObjectState state = GetMemberObject(remote);
		if (state != null)
			state.StandErect();
		return true;
	}

	private bool ReceiveActiveSkill(HostID remote, RmiContext rmiContext) {
		// Queued so the stage uses the skill for that member once it exists.
		matchEvents.Enqueue(new MatchEvent { type = MatchEventType.ME_ACTIVESKILL, remote = remote });
		return true;
	}

	private bool ReceiveActiveBuff(HostID remote, RmiContext rmiContext, int buffIndex) {
		ObjectState state = GetMemberObject(remote);
		if (state != null)
			state.AddBuff(InstanceBuffTable.instance.GetInstanceBuff(buffIndex));
		return true;
	}

	private bool ReceiveActiveStageBomber(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 dir) {
		// Queued with the sender and the bomb's position and direction for the stage.
		matchEvents.Enqueue(new MatchEvent { type = MatchEventType.ME_STAGEBOMBER, remote = remote, pos = pos, dir = dir });
		return true;
	}

	private bool ReceiveActiveRam(HostID remote, RmiContext rmiContext, int targetIdentifier, float rammingPower) {
		// The rammer is the sending peer's own tank.
		ApplyRam(GetMemberObject(remote), targetIdentifier, rammingPower);
		return true;
	}

	private bool ReceiveUpdateAIPathPos(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 to, Vector3 from) {
		ObjectState state = GetAIObject(aiSlot);
		if (state != null)
			state.SendMessage("SetPathPos", to);
		return true;
	}

	private bool ReceiveUpdateAIMove(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 rot, Vector3 pos) {
		ObjectState state = GetAIObject(aiSlot);
		if (state != null) {
			state.SendMessage("SetRotation", rot);
			// Rotation first, then position.
			state.SendMessage("SetPosition", pos);
		}
		return true;
	}

	private bool ReceiveUpdateAITarget(HostID remote, RmiContext rmiContext, int aiSlot, int identifier) {
		ObjectState state = GetAIObject(aiSlot);
		if (state != null)
			state.SendMessage("SetTarget", identifier);
		return true;
	}

	private bool ReceiveUpdateAIAttack(HostID remote, RmiContext rmiContext, int aiSlot, bool isfire) {
		ObjectState state = GetAIObject(aiSlot);
		if (state != null)
			state.SendMessage("SetFire", isfire);
		return true;
	}

	// Called directly: SendMessage("StandErect") would reach AITransmitState and be sent again.
	private bool ReceiveUpdateAIErect(HostID remote, RmiContext rmiContext, int aiSlot) {
		ObjectState state = GetAIObject(aiSlot);
		if (state != null)
			state.StandErect();
		return true;
	}

	private bool ReceiveUpdateAIHit(HostID remote, RmiContext rmiContext, int aiSlot, int nowhp) {
		ObjectState state = GetAIObject(aiSlot);
		// The hp is handed to the computer tank's own SetHit handler.
		if (state != null)
			state.SendMessage("SetHit", nowhp);
		return true;
	}

	private bool ReceiveUpdateAIRam(HostID remote, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower) {
		ApplyRam(GetAIObject(aiSlot), targetIdentifier, rammingPower);
		return true;
	}

	private bool ReceiveSetRoomTimer(HostID remote, RmiContext rmiContext, int nowTime) {
		StartRoomTimer(nowTime);
		return true;
	}

	private bool ReceiveUpdateMemberState(HostID remote, RmiContext rmiContext, bool isReady) {
		RoomMember member = GetRoomMember(remote);
		// A peer reports its own ready state this way, apart from the server's Ready and
		// CancelReady messages.
		if (member != null)
			member.state = isReady ? PlayState.PS_READY : PlayState.PS_WAIT;
		return true;
	}

	private bool ReceiveSendChatMessage(HostID remote, RmiContext rmiContext, string message) {
		// The bubble goes over the sending peer's slot.
		SetRoomChat(remote, message);
		return true;
	}

	#endregion
}

// Stand-in for the game server's rooms: quick match, the room requests, invitations and leaving (the match itself in GameServer.Match.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Nettention.Proud;

namespace Servers
{
	public partial class GameServer
	{
		// Slots of a room, as FactoryUICommand.UpdateMatching shows them: 4 in raid and campaign, 8 otherwise.
		const int SLOTS_COOP = 4;
		const int SLOTS = 8;
		const int CANCEL_BY_USER = 0;

		// [Match]: per play type, the time limit, the room AI players' tank, a new room's AI rank, the result's rewards and the played tank's wear.
		class MatchRow
		{
			public Server.PlayType mode;
			public int seconds;
			public int aiTank;
			public int aiRank;
			public int playGold;
			public int killGold;
			public int winGold;
			public int killPoint;
			public int winPoint;
			public int winCash;
			public int wear;
		}

		class Room
		{
			public int id;
			public Server.PlayType mode;
			public int map;
			public int aiRank;
			public HostID leader;
			// The members' P2P group: their C2C messages to it are relayed to the others.
			public HostID group;
			// Members in the order they came; the client lists them in HostID order after the AI slots.
			public readonly List<HostID> members = new List<HostID>();
			public readonly Dictionary<HostID, int> tanks = new Dictionary<HostID, int>();
			public readonly Dictionary<HostID, int> skills = new Dictionary<HostID, int>();
			public readonly HashSet<HostID> ready = new HashSet<HostID>();
			public readonly SortedSet<int> ais = new SortedSet<int>();
			public readonly HashSet<Account> banned = new HashSet<Account>();
			public int startTimer;
			public Battle match;

			public bool IsCoop {
				get { return mode == Server.PlayType.PT_RAID || mode == Server.PlayType.PT_Campain; }
			}

			public int Slots {
				get { return IsCoop ? SLOTS_COOP : SLOTS; }
			}

			public bool IsFull {
				get { return members.Count + ais.Count >= Slots; }
			}
		}

		// GAME_MATCHING_SECONDS: from RequestMatch to the room. GAME_START_SECONDS: from the leader's start (its Ready)
		// to StartMatch; the room shows a 3-second count.
		public double matchingSeconds = Seconds("GAME_MATCHING_SECONDS", 1.5);
		public double startSeconds = Seconds("GAME_START_SECONDS", 3);

		readonly Dictionary<int, Room> rooms = new Dictionary<int, Room>();
		readonly Dictionary<HostID, Room> roomOf = new Dictionary<HostID, Room>();
		// Quick matches waiting for their room: the timer of each.
		readonly Dictionary<HostID, int> matching = new Dictionary<HostID, int>();
		// Invitations each account has received and not yet accepted.
		readonly Dictionary<Account, List<Defined.InviteInfo>> invites = new Dictionary<Account, List<Defined.InviteInfo>>();
		List<MapTable.Item> mapTable;
		List<MatchRow> matchRows;
		int lastRoom;

		static double Seconds(string name, double value)
		{
			return double.TryParse(Environment.GetEnvironmentVariable(name), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : value;
		}

		void StartRooms()
		{
			mapTable = data.Rows<MapTable.Item>("Map");
			matchRows = data.Rows<MatchRow>("Match");
			stub.RequestMatch = OnRequestMatch;
			stub.CancelMatch = OnCancelMatch;
			stub.LeaveRoom = OnLeaveRoom;
			stub.RequestReady = OnRequestReady;
			stub.CancelReady = OnCancelReady;
			stub.SelectSkill = OnSelectSkill;
			stub.RequestAutoStart = OnRequestAutoStart;
			stub.RequestChangeRoomMap = OnRequestChangeRoomMap;
			stub.RequestChangeRoomAIRank = OnRequestChangeRoomAIRank;
			stub.RequestAddAI = OnRequestAddAI;
			stub.RequestDeleteAI = OnRequestDeleteAI;
			stub.RequestBanPlayer = OnRequestBanPlayer;
			stub.RequestUpdateFriendInfo = OnRequestUpdateFriendInfo;
			stub.RequestPlayerInvite = OnRequestPlayerInvite;
			stub.RequestInviteRoomInfo = OnRequestInviteRoomInfo;
			stub.AcceptInvite = OnAcceptInvite;
			StartMatches();
		}

		MatchRow Rule(Server.PlayType mode)
		{
			return matchRows.Find(r => r.mode == mode);
		}

		// Campaign rooms play the MC_CAM maps, the others the MC_CAM_RECON maps.
		static bool MapFits(MapTable.Item map, Server.PlayType mode)
		{
			return (map.category == Defined.MapCategory.MC_CAM) == (mode == Server.PlayType.PT_Campain);
		}

		void ToRoom(Room r, Message m, HostID except = HostID.HostID_None)
		{
			net.Send(r.members.Where(x => x != except).ToArray(), RmiContext.ReliableSend, m);
		}

		// The sender's room when the sender is its leader and no match runs.
		Room LeaderRoom(HostID remote)
		{
			roomOf.TryGetValue(remote, out Room r);
			return r != null && r.leader == remote && r.match == null ? r : null;
		}

		// The name, the tank the member came with and that tank's crew card (an empty card when none).
		Message MemberInfo(Room r, HostID x)
		{
			Account a = Player(x);
			Defined.TankInfo t = Tank(a, r.tanks[x]);
			Message m = StructWriter.Begin(S2C.Common.RoomMemberInfo);
			m.Write((int)x);
			m.Write(a.data.nickname);
			StructWriter.Write(m, t);
			StructWriter.Write(m, a.data.cards.Find(c => c.guid == t.crewID) ?? new Defined.CardInfo());
			return m;
		}

		// One (HostID, skill) pair per member, 0 and -1 after the last.
		Message SkillMessage(Room r)
		{
			Defined.SkillInfo s = new Defined.SkillInfo();
			for (int i = 0; i < s.ids.Length; i++) {
				HostID x = i < r.members.Count ? r.members[i] : HostID.HostID_None;
				s.ids[i] = (int)x;
				s.skills[i] = r.skills.TryGetValue(x, out int skill) ? skill : -1;
			}
			Message m = StructWriter.Begin(S2C.Common.RoomMemberSkill);
			StructWriter.Write(m, s);
			return m;
		}

		Room NewRoom(Server.PlayType mode)
		{
			Room r = new Room { id = ++lastRoom, mode = mode, aiRank = Rule(mode).aiRank };
			r.map = mapTable.Find(m => MapFits(m, mode)).index;
			r.group = net.CreateP2PGroup(new HostID[0]);
			rooms[r.id] = r;
			return r;
		}

		// The joiner gets RoomInfo, every member, the AI slots, the ready members and the skills; the others get the joiner.
		void Join(Room r, HostID h, int tank, bool isInvite)
		{
			Account a = Player(h);
			if (Tank(a, tank) != null)
				a.data.lastTank = tank;
			r.members.Add(h);
			r.tanks[h] = a.data.lastTank;
			roomOf[h] = r;
			if (r.members.Count == 1)
				r.leader = h;
			Message m = StructWriter.Begin(S2C.Common.RoomInfo);
			m.Write(r.id);
			m.Write((int)r.leader);
			m.Write(r.Slots);
			m.Write(r.map);
			m.Write(r.aiRank);
			m.Write((int)r.mode);
			m.Write(isInvite);
			Send(h, m);
			foreach (HostID x in r.members)
				Send(h, MemberInfo(r, x));
			ToRoom(r, MemberInfo(r, h), h);
			foreach (int slot in r.ais)
				SendInt(h, S2C.Common.RoomAIInfo, slot);
			foreach (HostID x in r.ready)
				SendInt(h, S2C.Common.Ready, (int)x);
			ToRoom(r, SkillMessage(r));
			net.JoinP2PGroup(h, r.group);
		}

		// The others learn of it from the P2P group; a new leader is told to all.
		void Leave(Room r, HostID h, bool tell)
		{
			r.members.Remove(h);
			r.tanks.Remove(h);
			r.skills.Remove(h);
			r.ready.Remove(h);
			roomOf.Remove(h);
			net.LeaveP2PGroup(h, r.group);
			if (tell)
				Send(h, StructWriter.Begin(S2C.Common.LeaveRoom));
			if (r.members.Count == 0) {
				Cancel(r.startTimer);
				r.match = null;
				rooms.Remove(r.id);
				net.DestroyP2PGroup(r.group);
				return;
			}
			if (r.leader == h) {
				r.leader = r.members[0];
				Message m = StructWriter.Begin(S2C.Common.ChangeRoomInfo);
				m.Write((int)r.leader);
				m.Write(r.Slots);
				ToRoom(r, m);
			}
			if (r.match != null)
				TryPlay(r);
		}

		// Out of its pending quick match and its room: on leaving, a new match request, logging out or a dropped connection.
		void Quit(HostID h, bool tell)
		{
			if (matching.Remove(h, out int t))
				Cancel(t);
			if (roomOf.TryGetValue(h, out Room r))
				Leave(r, h, tell);
		}

		// Matching now; after matchingSeconds a room of that play type with a free slot, or a new one.
		bool OnRequestMatch(HostID remote, RmiContext rmiContext, int tanktype, int matchtype, bool isCreateRoom)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Quit(remote, true);
			Server.PlayType mode = (Server.PlayType)matchtype;
			Send(remote, StructWriter.Begin(S2C.Common.Matching));
			matching[remote] = After(matchingSeconds, () => {
				matching.Remove(remote);
				Room r = isCreateRoom ? null : rooms.Values.FirstOrDefault(x => x.mode == mode && x.match == null && !x.IsFull && !x.banned.Contains(a));
				Join(r ?? NewRoom(mode), remote, tanktype, false);
			});
			return true;
		}

		bool OnCancelMatch(HostID remote, RmiContext rmiContext)
		{
			Quit(remote, true);
			SendInt(remote, S2C.Common.CancelMatching, CANCEL_BY_USER);
			return true;
		}

		bool OnLeaveRoom(HostID remote, RmiContext rmiContext)
		{
			Quit(remote, true);
			return true;
		}

		// The leader's Ready is its start: the match starts startSeconds later unless it cancels.
		bool OnRequestReady(HostID remote, RmiContext rmiContext)
		{
			roomOf.TryGetValue(remote, out Room r);
			if (r == null || r.match != null || !r.ready.Add(remote))
				return true;
			SendIntToRoom(r, S2C.Common.Ready, (int)remote);
			if (r.leader == remote)
				r.startTimer = After(startSeconds, () => {
					if (r.match == null && r.ready.Contains(r.leader))
						StartMatch(r);
				});
			return true;
		}

		bool OnCancelReady(HostID remote, RmiContext rmiContext)
		{
			roomOf.TryGetValue(remote, out Room r);
			if (r == null || r.match != null || !r.ready.Remove(remote))
				return true;
			SendIntToRoom(r, S2C.Common.CancelReady, (int)remote);
			if (r.leader == remote)
				Cancel(r.startTimer);
			return true;
		}

		bool OnSelectSkill(HostID remote, RmiContext rmiContext, int skill)
		{
			if (roomOf.TryGetValue(remote, out Room r)) {
				r.skills[remote] = skill;
				ToRoom(r, SkillMessage(r));
			}
			return true;
		}

		// Sent by the leader when the room timer (C2C SetRoomTimer) runs out.
		bool OnRequestAutoStart(HostID remote, RmiContext rmiContext)
		{
			Room r = LeaderRoom(remote);
			if (r != null)
				StartMatch(r);
			return true;
		}

		bool OnRequestChangeRoomMap(HostID remote, RmiContext rmiContext, int mapIndex)
		{
			Room r = LeaderRoom(remote);
			MapTable.Item map = mapTable.Find(m => m.index == mapIndex);
			if (r != null && map != null && MapFits(map, r.mode)) {
				r.map = mapIndex;
				SendIntToRoom(r, S2C.Common.ChangeRoomMap, mapIndex);
			}
			return true;
		}

		bool OnRequestChangeRoomAIRank(HostID remote, RmiContext rmiContext, int aiRank)
		{
			Room r = LeaderRoom(remote);
			if (r != null) {
				r.aiRank = aiRank;
				SendIntToRoom(r, S2C.Common.ChangeRoomAIRank, aiRank);
			}
			return true;
		}

		bool OnRequestAddAI(HostID remote, RmiContext rmiContext, int aiSlot)
		{
			Room r = LeaderRoom(remote);
			if (r != null && aiSlot >= 0 && aiSlot < r.Slots && !r.IsFull && r.ais.Add(aiSlot))
				SendIntToRoom(r, S2C.Common.RoomAIInfo, aiSlot);
			return true;
		}

		// No S2C message removes an AI slot: the leader's client removes it itself.
		bool OnRequestDeleteAI(HostID remote, RmiContext rmiContext, int aiSlot)
		{
			LeaderRoom(remote)?.ais.Remove(aiSlot);
			return true;
		}

		// The banned member is sent out and may not come back by quick match or invitation.
		bool OnRequestBanPlayer(HostID remote, RmiContext rmiContext, int banID)
		{
			Room r = LeaderRoom(remote);
			HostID h = (HostID)banID;
			if (r != null && h != remote && r.members.Contains(h)) {
				r.banned.Add(Player(h));
				Leave(r, h, true);
			}
			return true;
		}

		// The friend list the room's invite menu shows.
		bool OnRequestUpdateFriendInfo(HostID remote, RmiContext rmiContext)
		{
			Account a = Player(remote);
			if (a != null)
				SendFriends(remote, a);
			return true;
		}

		// fID is a friend's FID; a connected friend is told and keeps the invitation for its invite-room list.
		bool OnRequestPlayerInvite(HostID remote, RmiContext rmiContext, System.Guid fID)
		{
			Account a = Player(remote), f = ByUid(fID.ToString());
			HostID? to = f != null ? Session(f) : null;
			if (!roomOf.TryGetValue(remote, out Room r) || to == null)
				return true;
			if (!invites.TryGetValue(f, out List<Defined.InviteInfo> list))
				invites[f] = list = new List<Defined.InviteInfo>();
			Defined.CardInfo card = Profile(a);
			list.RemoveAll(i => i.roomID == r.id);
			list.Add(new Defined.InviteInfo { roomID = r.id, inviter = a.data.nickname, profileCardType = card != null ? card.type : -1, profileCardRank = card != null ? card.rank : 0 });
			Message m = StructWriter.Begin(S2C.Common.SendInviteMessage);
			m.Write(a.data.nickname);
			m.Write(r.id);
			Send(to.Value, m);
			return true;
		}

		// The invitations whose rooms still exist, with their rooms' map, play type and AI rank.
		bool OnRequestInviteRoomInfo(HostID remote, RmiContext rmiContext)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Defined.InviteData d = new Defined.InviteData();
			if (invites.TryGetValue(a, out List<Defined.InviteInfo> list)) {
				list.RemoveAll(i => !rooms.ContainsKey(i.roomID));
				foreach (Defined.InviteInfo i in list) {
					Room r = rooms[i.roomID];
					i.map = r.map;
					i.mode = (int)r.mode;
					i.rank = r.aiRank;
				}
				d.infos.AddRange(list);
			}
			Message m = StructWriter.Begin(S2C.Common.UpdateInviteRoomInfo);
			StructWriter.Write(m, d);
			Send(remote, m);
			return true;
		}

		// A room that is gone, full, playing or has banned the account is refused.
		bool OnAcceptInvite(HostID remote, RmiContext rmiContext, int roomID, int tankType)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			if (invites.TryGetValue(a, out List<Defined.InviteInfo> list))
				list.RemoveAll(i => i.roomID == roomID);
			rooms.TryGetValue(roomID, out Room r);
			if (r == null || r.match != null || r.IsFull || r.banned.Contains(a) || r.members.Contains(remote)) {
				SendInt(remote, S2C.Common.FaildJoinInivteRoom, roomID);
				return true;
			}
			Quit(remote, true);
			Join(r, remote, tankType, true);
			return true;
		}

		void SendIntToRoom(Room r, RmiID id, int value)
		{
			Message m = StructWriter.Begin(id);
			m.Write(value);
			ToRoom(r, m);
		}
	}
}

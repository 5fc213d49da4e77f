// Rooms: create each kind, map, AI rank, AI slots, chat; a second player joining, ready, ban and invitations; quick match; start and leave.
using System;
using Nettention.Proud;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class RoomTests : MatchGame
	{
		const string Room = "FactoryUICommand.ui.room.";

		// Frames until cond holds or real seconds pass (the server's timers run on the clock), the second player's messages handled between them.
		bool Wait(Func<bool> cond, double seconds = 10)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			Until(() => {
				bot?.Frame();
				return cond() || DateTime.UtcNow > end;
			}, float.MaxValue);
			return cond();
		}

		void Join()
		{
			bot = new Bot("ace@example.com");
			Assert.True(Wait(() => bot.loggedIn), Log);
		}

		static string Text(string key)
		{
			return StringTable.instance.GetString(key);
		}

		string Slot(int i, string field)
		{
			return Show(Room + "playerSlots." + i + ".member." + field);
		}

		void TapSlot(int i)
		{
			Do("call " + Room + "playerSlots." + i + ".member.optionButton.UIButton.OnClick");
		}

		bool InRoom()
		{
			return Show("Server.instance.matchState") == "MS_WAITINGROOM" && Show(Room + "gameObject.activeSelf") == "true";
		}

		// The create-room menu, then one of its mode buttons (CreateTeam4, JoinRaid, ...).
		void Open(string mode)
		{
			Do("call FactoryUICommand.OpenCreateRoomMenu");
			Do("call FactoryUICommand." + mode);
		}

		[Fact]
		public void CreateEachRoomThenMapAIRankAISlotsAndChat()
		{
			ToFactory();
			var kinds = new[] { ("CreateFreeForAll", "PT_FreeForAll8"), ("CreateRaid", "PT_RAID"), ("CreateCampain", "PT_Campain"), ("CreateTeam4", "PT_Team4") };
			foreach (var (button, mode) in kinds) {
				if (mode != "PT_FreeForAll8")
					Do("call FactoryUICommand.RequestLeaveRoom");
				Open(button);
				Assert.True(Wait(() => InRoom() && Slot(0, "userName.text") == "Tester"), mode + "\n" + Log);
				Assert.Equal(mode, Show("Server.instance.currentPlayType"));
				Assert.Equal("true", Slot(0, "leader.enabled"));
				Assert.Equal("true", Slot(0, "player.enabled"));
				Assert.Equal(Text("leader"), Slot(0, "state.text"));
			}
			// In the team room: the map, the AI rank, an AI in the second slot, then a chat line.
			Assert.Equal(Text("desert"), Show(Room + "map.name.text"));
			Do("call " + Room + "map.Next.UIButton.OnClick");
			Assert.True(Wait(() => Show(Room + "map.name.text") == Text("snowfield")), Log);
			Do("set " + Room + "aiRankPopupList.value D");
			Assert.True(Wait(() => Show("Server.instance.aiRank") == "3"), Log);
			Assert.Equal("D", Show(Room + "aiRank.text"));
			TapSlot(1);
			Do("call FactoryUICommand.RoomSlotOptionAddAI");
			Assert.True(Wait(() => Show(Room + "playerSlots.1.state") == "SS_AI"), Log);
			Assert.Equal(Text("ready"), Slot(1, "state.text"));
			TapSlot(1);
			Do("call FactoryUICommand.RoomSlotOptionBan");
			Assert.True(Wait(() => Show(Room + "playerSlots.1.state") == "SS_OPEN"), Log);
			Assert.Equal("", Slot(1, "state.text"));
			Do("call FactoryUICommand.OnClickRoomChatButton");
			Do("set FactoryUICommand.keyboard.text hello all");
			Do("set FactoryUICommand.keyboard.done true");
			Assert.True(Wait(() => Slot(0, "msgBox.background.gameObject.activeSelf") == "true"), Log);
			Assert.Equal("hello all", Slot(0, "msgBox.msg.text"));
		}

		void Send(Func<C2S.Proxy, bool> request)
		{
			Assert.True(request(bot.send));
		}

		// The second player's quick match (a room of its own when create).
		void PeerMatch(Server.PlayType mode, bool create)
		{
			bot.roomID = 0;
			Assert.True(bot.Match(mode, create));
			Assert.True(Wait(() => bot.roomID > 0 && bot.group != HostID.HostID_None), Log);
		}

		[Fact]
		public void SecondPlayerJoinsReadiesChatsAndIsBanned()
		{
			ToFactory();
			Open("CreateTeam4");
			Assert.True(Wait(InRoom), Log);
			Join();
			PeerMatch(Server.PlayType.PT_Team4, false);
			Assert.True(Wait(() => Slot(1, "userName.text") == "Ace"), Log);
			Server.RoomMember ace = Server.instance.roomMembers[bot.ID];
			Assert.Equal(1, ace.tank.type);
			CardTable.Item card = CardTable.instance.GetItem(ace.card.type);
			Assert.Equal(Shared.GetMiniCardCharacter(card.type, ace.card.rank, card.sex), Slot(1, "picture.spriteName"));
			Assert.Equal("false", Slot(1, "leader.enabled"));
			Assert.Equal(Text("wait"), Slot(1, "state.text"));

			Send(p => p.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend));
			Assert.True(Wait(() => Slot(1, "state.text") == Text("ready")), Log);
			Send(p => p.CancelReady(HostID.HostID_Server, RmiContext.ReliableSend));
			Assert.True(Wait(() => Slot(1, "state.text") == Text("wait")), Log);
			Assert.True(bot.p2p.SendChatMessage(bot.group, RmiContext.ReliableSend, "hi there"));
			Assert.True(Wait(() => Slot(1, "msgBox.msg.text") == "hi there"), Log);

			// Friends both ways (the leader by the slot's option), it is listed in the leader's invite menu.
			Send(p => p.RequestAddFriend(HostID.HostID_Server, RmiContext.ReliableSend, "Tester", 1));
			Assert.True(Wait(() => bot.friendID != null), Log);
			TapSlot(1);
			Do("call FactoryUICommand.RoomSlotOptionAddFriend");
			TapSlot(2);
			Do("call FactoryUICommand.RoomSlotOptionInviteFriend");
			Assert.True(Wait(() => Show(Room + "invite.gameObject.activeInHierarchy") == "true"), Log);
			Assert.Equal("Ace", Show(Room + "invite.list.items.0.items.0.nickname.text"));
			Do("call " + Room + "invite.list.items.0.OnSelect @" + Room + "invite.list.items.0.items.0.widget");
			Assert.True(Wait(() => bot.invitedBy == "Tester"), Log);
			Do("call FactoryUICommand.RoomPlayerInviteQuit");

			// The leader bans it: its slot empties, and its quick match no longer finds this room.
			int room = bot.roomID;
			TapSlot(1);
			Assert.True(Wait(() => Show(Room + "userSlotOption.banBtn.gameObject.activeSelf") == "true"), Log);
			Do("call FactoryUICommand.RoomSlotOptionBan");
			Assert.True(Wait(() => bot.left && Show(Room + "playerSlots.1.state") == "SS_OPEN"), Log);
			Assert.Single(Server.instance.roomMembers);
			PeerMatch(Server.PlayType.PT_Team4, false);
			Assert.NotEqual(room, bot.roomID);
		}

		// The second player, friend of the user, invites the user to its room: the user's alarm shows, and the invite list
		// opened from the room menu shows the room.
		void InvitedBy(Server.PlayType mode)
		{
			Send(p => p.RequestAddFriend(HostID.HostID_Server, RmiContext.ReliableSend, "Tester", 1));
			Assert.True(Wait(() => bot.friendID != null), Log);
			PeerMatch(mode, true);
			Send(p => p.RequestPlayerInvite(HostID.HostID_Server, RmiContext.ReliableSend, new System.Guid(bot.friendID)));
			Assert.True(Wait(() => Show("FactoryUICommand.ui.main.inviteAlram.gameObject.activeSelf") == "true"), Log);
			OpenInvites();
		}

		void OpenInvites()
		{
			Open("JoinInviteGame");
			Assert.True(Wait(() => Show(Room + "inviteRoom.gameObject.activeInHierarchy") == "true"), Log);
			Assert.Equal("Ace", Show(Room + "inviteRoom.list.items.0.label.text"));
		}

		// A tap on the first invite row.
		void AcceptFirstInvite()
		{
			Do("call " + Room + "inviteRoom.list.items.0.UIButton.OnClick");
		}

		[Fact]
		public void InvitedFriendSeesRoomAndJoins()
		{
			ToFactory();
			Join();
			InvitedBy(Server.PlayType.PT_RAID);
			AcceptFirstInvite();
			Assert.True(Wait(() => InRoom() && Slot(1, "userName.text") == "Ace"), Log);
			Assert.Equal(bot.roomID.ToString(), Show("Server.instance.roomID"));
			Assert.Equal("PT_RAID", Show("Server.instance.currentPlayType"));
			Assert.Equal("true", Slot(1, "leader.enabled"));
			Assert.Equal("Tester", Slot(0, "userName.text"));
			Assert.Equal("false", Slot(0, "leader.enabled"));
		}

		// A full room, then a room its leader has left, refuse the invited user, who is told and stays on the factory's screen.
		[Fact]
		public void FullOrGoneRoomRefusesInvite()
		{
			ToFactory();
			Join();
			InvitedBy(Server.PlayType.PT_RAID);
			for (int slot = 1; slot < 4; slot++)
				Send(p => p.RequestAddAI(HostID.HostID_Server, RmiContext.ReliableSend, slot));
			Wait(() => false, 0.5);
			AcceptFirstInvite();
			Assert.True(Wait(() => Show("CharacterMessageBox.message.text") == Text("inviteRoomFail")), Log);
			Assert.Equal("MS_INIT", Show("Server.instance.matchState"));
			Do("call CharacterMessageBox.NextAction");

			Send(p => p.RequestPlayerInvite(HostID.HostID_Server, RmiContext.ReliableSend, new System.Guid(bot.friendID)));
			Assert.True(Wait(() => ServerData.instance.isNewInviteGame), Log);
			OpenInvites();
			Send(p => p.LeaveRoom(HostID.HostID_Server, RmiContext.ReliableSend));
			Assert.True(Wait(() => bot.left), Log);
			AcceptFirstInvite();
			Assert.True(Wait(() => Show("CharacterMessageBox.message.text") == Text("inviteRoomFail")), Log);
			Assert.Equal("MS_INIT", Show("Server.instance.matchState"));
		}

		[Fact]
		public void QuickMatchShowsMatchingCancelsAndJoins()
		{
			ToFactory();
			StandInServers.GameServer.matchingSeconds = 30;
			Open("JoinTeam4");
			Assert.True(Wait(() => Show(Room + "mState.text") == Text("matching")), Log);
			Assert.Equal("true", Show(Room + "gameObject.activeSelf"));
			Do("call FactoryUICommand.RequestLeaveRoom");
			Assert.True(Wait(() => Show("Server.instance.matchState") == "MS_INIT" && Show(Room + "gameObject.activeSelf") == "false"), Log);

			StandInServers.GameServer.matchingSeconds = 0.3;
			Join();
			PeerMatch(Server.PlayType.PT_Team4, true);
			Open("JoinTeam4");
			Assert.True(Wait(() => InRoom() && Slot(0, "userName.text") == "Tester" && Slot(1, "userName.text") == "Ace"), Log);
			Assert.Equal(bot.roomID.ToString(), Show("Server.instance.roomID"));
			Assert.Equal("true", Slot(1, "leader.enabled"));
		}

		[Fact]
		public void LeaveReturnsToMainThenAutoStartLoadsMap()
		{
			ToFactory();
			Open("CreateTeam4");
			Assert.True(Wait(InRoom), Log);
			Do("call FactoryUICommand.RequestLeaveRoom");
			Assert.True(Wait(() => Show(Room + "gameObject.activeSelf") == "false"), Log);
			Assert.Equal("MS_INIT", Show("Server.instance.matchState"));
			Assert.Equal("true", Show("FactoryUICommand.ui.tankState.gameObject.activeSelf"));

			// The other member starts the room's count; at zero the leader's client asks for the start.
			Open("CreateTeam4");
			Assert.True(Wait(InRoom), Log);
			Join();
			PeerMatch(Server.PlayType.PT_Team4, false);
			Assert.True(bot.p2p.SetRoomTimer(bot.group, RmiContext.ReliableSend, (DateTime.UtcNow.Second - Server.ROOM_TIMER + 2 + 60) % 60));
			Assert.True(Wait(() => Show(Room + "timeCount.text") != "---"), Log);
			Assert.True(Wait(() => Application.loadedLevelName == "desert" && bot.map == "desert"), Log);
		}

		// The leader's start shows a count; cancelled within it, nothing starts; not cancelled, the map loads.
		[Fact]
		public void LeaderStartCountsDownAndCancelStopsIt()
		{
			ToFactory();
			StandInServers.GameServer.startSeconds = 1;
			Open("CreateCampain");
			Assert.True(Wait(InRoom), Log);
			Assert.True(Wait(() => Show(Room + "readyButton.label.text") == Text("start")), Log);
			Do("call FactoryUICommand.RequestToggleReady");
			Assert.True(Wait(() => Show(Room + "readyButton.label.text") == Text("startcancel")), Log);
			Assert.Equal(string.Format(Text("startcount"), 3), Show(Room + "rState.text"));
			Do("call FactoryUICommand.RequestToggleReady");
			Assert.True(Wait(() => Show(Room + "readyButton.label.text") == Text("start")), Log);
			Wait(() => false, 1.5);
			Assert.NotEqual("campaign_1", Application.loadedLevelName);
			Do("call FactoryUICommand.RequestToggleReady");
			Assert.True(Wait(() => Application.loadedLevelName == "campaign_1"), Log);
		}
	}
}

// The second player of the room and match tests, and the match tests' shared steps.
using System;
using System.Threading;
using Nettention.Proud;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// Another player: a bare client in the test process with the game's own proxies and stubs, logged in to the stand-in game
	// server as another account; it keeps what it is told and sends the room's and its tank's messages.
	internal sealed class Bot : IDisposable
	{
		readonly NetClient net = new NetClient();
		public readonly C2S.Proxy send = new C2S.Proxy();
		public readonly C2C.Proxy p2p = new C2C.Proxy();
		readonly S2C.Stub recv = new S2C.Stub();
		readonly C2C.Stub peers = new C2C.Stub();
		public bool loggedIn, left;
		// The last hp the other peers' tanks reported (ActiveHit, ActiveHeal), the skills they used, their last buff.
		public int roomID, lastHit = -1, lastHeal = -1, skills, buff;
		public HostID group = HostID.HostID_None;
		public string map, friendID, invitedBy;

		public Bot(string id)
		{
			net.AttachProxy(send);
			net.AttachProxy(p2p);
			net.AttachStub(recv);
			net.AttachStub(peers);
			net.P2PMemberJoinHandler = (member, group, count, field) => this.group = group;
			recv.UserInfo = (r, c, data) => loggedIn = true;
			recv.RoomInfo = (r, c, room, leader, max, map, rank, mode, isInvite) => { roomID = room; left = false; return true; };
			recv.LeaveRoom = (r, c) => left = true;
			recv.StartMatch = (r, c, map) => { this.map = map; return true; };
			recv.SendInviteMessage = (r, c, from, room) => { invitedBy = from; return true; };
			recv.UpdateFriendInfo = (r, c, data) => { friendID = data.infos.Count > 0 ? data.infos[0].FID : null; return true; };
			peers.ActiveHit = (r, c, hp) => { lastHit = hp; return true; };
			peers.ActiveHeal = (r, c, hp) => { lastHeal = hp; return true; };
			peers.ActiveSkill = (r, c) => { skills++; return true; };
			peers.ActiveBuff = (r, c, index) => { buff = index; return true; };
			net.Connect(new NetConnectionParam { serverIP = "127.0.0.1", serverPort = Shared.serverPort, protocolVersion = new Nettention.Proud.Guid(StandInServers.ProtocolVersion) });
			for (int i = 0; i < 500 && ID == HostID.HostID_None; i++) {
				net.FrameMove();
				Thread.Sleep(5);
			}
			send.Login(HostID.HostID_Server, RmiContext.ReliableSend, id, "pass1234", 0, 0);
		}

		public HostID ID { get { return net.GetLocalHostID(); } }
		public void Frame() { net.FrameMove(); }
		public bool Match(Server.PlayType mode = Server.PlayType.PT_Team4, bool create = false) { return send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 1, (int)mode, create); }
		public void SelectSkill(int skill) { send.SelectSkill(HostID.HostID_Server, RmiContext.ReliableSend, skill); }
		public void LoadComplete() { send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend); }
		public void Bomb(Vector3 pos) { p2p.ActiveStageBomber(group, RmiContext.ReliableSend, pos, Vector3.forward); }

		// Its tank aims at the target and holds fire.
		public void Attack(int target)
		{
			p2p.ActiveTarget(group, RmiContext.ReliableSend, target);
			p2p.ActiveAttack(group, RmiContext.ReliableSend, true);
		}

		// Its tank aims at the target and uses its skill.
		public void Skill(int target)
		{
			p2p.ActiveTarget(group, RmiContext.ReliableSend, target);
			p2p.ActiveSkill(group, RmiContext.ReliableSend);
		}

		public void Dispose() { net.Disconnect(); }
	}

	// The room and match tests: the second player, the match's waits, the steps from the start into play.
	public abstract class MatchGame : Game, IDisposable
	{
		internal Bot bot;
		// The gold in the room just before the start.
		protected int roomGold;

		public new void Dispose()
		{
			bot?.Dispose();
			base.Dispose();
		}

		// Frames until cond holds, the bot's messages taken too.
		protected bool Run(Func<bool> cond, float gameSeconds = 15)
		{
			return Until(() => { bot?.Frame(); return cond(); }, gameSeconds);
		}

		protected static ObjectState Me { get { return Player.instance.state; } }
		protected static GameStage Stage { get { return GameMode.instance.stage; } }
		protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

		// The other player's tank, its copy here moved 30 units to the right of mine: the teams start out of each other's range.
		protected static ObjectState Other()
		{
			ObjectState other = Server.instance.roomMembers.Values[1].objectState;
			other.transform.position = Me.transform.position + Me.transform.right * 30f;
			return other;
		}

		// The stand-in server's waits (real seconds): matching, the leader's start count, death to Regen, the match's time limit.
		protected static void Waits(string matchSeconds = "0")
		{
			Environment.SetEnvironmentVariable("GAME_MATCHING_SECONDS", "0.1");
			Environment.SetEnvironmentVariable("GAME_START_SECONDS", "0.1");
			Environment.SetEnvironmentVariable("GAME_REGEN_SECONDS", "0.1");
			Environment.SetEnvironmentVariable("GAME_MATCH_SECONDS", matchSeconds);
		}

		// Started: the map loads, (the bot's load too), and play begins.
		protected void Play(string map)
		{
			Assert.True(Run(() => Application.loadedLevelName == map, 30), Log);
			bot?.LoadComplete();
			Assert.True(Run(() => GameMode.instance != null && GameMode.instance.stage != null && Stage.IsRun(), 30), Log);
		}

		// From the start: the factory, a new room of the given kind, (skill: that button of the room's shop chosen), (the bot
		// joins, with the bombardment when skill), ready = start; the map loads and play begins.
		protected void ToMatch(string create = "CreateTeam4", string map = "desert", int skill = 0, bool withBot = false, string matchSeconds = "0")
		{
			Waits(matchSeconds);
			ToFactory();
			Do("call FactoryUICommand." + create);
			Assert.True(Run(() => Server.instance.IsRoom()), Log);
			if (skill > 0)
				Do("call FactoryUICommand.ui.room.shop.btn" + skill + ".image.UIButton.OnClick");
			if (withBot) {
				bot = new Bot("ace@example.com");
				Run(() => false, 0.5f);
				bot.Match();
				Assert.True(Run(() => Server.instance.roomMembers.Count == 2 && Server.instance.groupHostID != HostID.HostID_None), Log);
				if (skill > 0)
					bot.SelectSkill(70001);
			}
			roomGold = ServerData.instance.gold;
			Do("call FactoryUICommand.RequestToggleReady");
			Play(map);
		}

		// The move pad held up (forward) or let go, as typed.
		protected void Drive(bool forward)
		{
			Do(forward ? "pad 0 1" : "pad 0 0");
		}
	}
}

// Jobs 20, 21, 25 and 26, the match: start, driving and fighting, the HUD, pause, leave and the result; a second player is a bot client.
using System;
using System.Threading;
using Nettention.Proud;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MatchTests : Game, IDisposable
	{
		Bot bot;

		public new void Dispose()
		{
			bot?.Dispose();
			base.Dispose();
		}

		// Another player: a plain client on the game server that logs in, joins the room and sends its tank's C2C messages.
		sealed class Bot : IDisposable
		{
			readonly NetClient net = new NetClient();
			readonly C2S.Proxy send = new C2S.Proxy();
			readonly C2C.Proxy p2p = new C2C.Proxy();
			readonly C2C.Stub p2pStub = new C2C.Stub();
			// The last hp the local player's tank reported (ActiveHit).
			public int lastHit = -1;

			public Bot(string id)
			{
				net.AttachProxy(send);
				net.AttachProxy(p2p);
				net.AttachStub(p2pStub);
				p2pStub.ActiveHit = (remote, ctx, nowhp) => { lastHit = nowhp; return true; };
				net.Connect(new NetConnectionParam { serverIP = "127.0.0.1", serverPort = Shared.serverPort,
					protocolVersion = new Nettention.Proud.Guid("{0x415b171b,0x6159,0x4f4a,{0x84,0x9f,0x19,0x16,0x48,0x74,0x37,0xb9}}") });
				for (int i = 0; i < 500 && net.GetLocalHostID() == HostID.HostID_None; i++) {
					net.FrameMove();
					Thread.Sleep(5);
				}
				send.Login(HostID.HostID_Server, RmiContext.ReliableSend, id, "pass1234", 0, 0);
			}

			public void Frame() { net.FrameMove(); }
			public void Join() { send.RequestMatch(HostID.HostID_Server, RmiContext.ReliableSend, 1, (int)Server.PlayType.PT_Team4, false); }
			public void LoadComplete() { send.RequestLoadComplete(HostID.HostID_Server, RmiContext.ReliableSend); }

			// The bot's tank aims at the target and holds fire.
			public void Attack(int identifier)
			{
				p2p.ActiveTarget(Server.instance.groupHostID, RmiContext.ReliableSend, identifier);
				p2p.ActiveAttack(Server.instance.groupHostID, RmiContext.ReliableSend, true);
			}

			public void Dispose() { net.Disconnect(); }
		}

		// Frames until cond holds, the bot's messages taken too.
		bool Run(Func<bool> cond, float gameSeconds = 15)
		{
			return Until(() => { bot?.Frame(); return cond(); }, gameSeconds);
		}

		static ObjectState Me { get { return Player.instance.state; } }
		static GameStage Stage { get { return GameMode.instance.stage; } }

		// From the start: the factory, a new Team4 room, (the bot joins), ready = start; the map loads and play begins.
		void ToMatch(bool withBot = false, string matchSeconds = "0")
		{
			// The stand-in server's waits (real seconds): matching, the leader's start count, death to Regen.
			Environment.SetEnvironmentVariable("GAME_MATCHING_SECONDS", "0.1");
			Environment.SetEnvironmentVariable("GAME_START_SECONDS", "0.1");
			Environment.SetEnvironmentVariable("GAME_REGEN_SECONDS", "0.5");
			Environment.SetEnvironmentVariable("GAME_MATCH_SECONDS", matchSeconds);
			ToFactory();
			Do("call FactoryUICommand.CreateTeam4");
			Assert.True(Run(() => Server.instance.IsRoom()), Log);
			if (withBot) {
				bot = new Bot("ace@example.com");
				Run(() => false, 0.5f);
				bot.Join();
				Assert.True(Run(() => Server.instance.roomMembers.Count == 2 && Server.instance.groupHostID != HostID.HostID_None), Log);
			}
			Do("call FactoryUICommand.RequestToggleReady");
			Assert.True(Run(() => Application.loadedLevelName == "desert", 30), Log);
			if (withBot)
				bot.LoadComplete();
			Assert.True(Run(() => GameMode.instance != null && GameMode.instance.stage != null && Stage.IsRun(), 30), Log);
		}

		// A touch on the move pad, dx/dy in pad radii from its centre (null lifts the finger).
		static void Touch(float dx, float dy)
		{
			Rect r = UnityEngine.Object.FindObjectOfType<VirtualJoystick>().GetComponent<GUITexture>().pixelInset;
			EngineHost.SetTouches(dx == 0 && dy == 0 ? null : new[] {
				new UnityEngine.Touch { fingerId = 1, phase = TouchPhase.Moved, position = new Vector2(r.center.x + dx * r.width / 2, r.center.y + dy * r.height / 2) } });
		}

		[Fact]
		public void StartLoadsTheMapPlacesTheTankAndPlays()
		{
			ToMatch();
			Server.RoomMember member = Server.instance.roomMembers[Server.instance.playerHostID];
			Assert.True(member.isLoadComplete);
			Assert.Same(Me, member.objectState);
			Assert.Equal(member.identifier, Me.identifier);
			Assert.Same(Me, Identifiers.instance.GetObject(Me.identifier));
			// At its spawn point, with the factory's status and the tank's model and turret.
			GenManager gen = Stage.gens[0];
			Assert.Equal(gen.GetPosition(), Me.transform.position);
			Defined.Status status = GameStage.TankStatus(member.tank, member.card);
			Assert.Equal(status.maxHP * member.tank.durability / 100, Me.hp);
			Assert.Equal(TankTable.instance.GetItem(member.tank.type).type, Me.model.name);
			Assert.NotNull(Me.model.transform.Find("turret0/canon"));
			Assert.Equal("false", Show("GameMode.ui.wait.panel.gameObject.activeSelf"));
		}

		[Fact]
		public void DriveFireHitDieAndComeBack()
		{
			ToMatch(withBot: true);
			ObjectState other = Server.instance.roomMembers.Values[1].objectState;
			Assert.NotEqual(Me.alliance, other.alliance);

			// The pad pushed up drives the tank forward; released, it stops.
			Vector3 start = Me.transform.position;
			Touch(0, 0.9f);
			Run(() => false, 1);
			Assert.Equal(1, Me.moveVertical);
			Assert.True(Vector3.Dot(Me.transform.position - start, Me.transform.forward) > 0.5f);
			Touch(0, 0);
			Run(() => false, 0.2f);
			Assert.Equal(0, Me.moveVertical);

			// Target and fire: shells fly from the muzzle.
			Do("call GameStage.OnTarget");
			Assert.Same(other, Me.target);
			Do("call GameStage.OnFire true");
			Assert.True(Run(() => UnityEngine.Object.FindObjectsOfType<BulletInfo>().Length > 0, 2), Log);
			Do("call GameStage.OnFire false");

			// The other player fires back: the hits lower the hp, the others are told, and at 0 the server hears the death.
			int full = Me.hp;
			bot.Attack(Me.identifier);
			Assert.True(Run(() => Me.hp < full, 20), Log);
			Assert.True(Run(() => Me.isDead, 20), Log);
			Assert.True(Run(() => bot.lastHit == 0, 5), Log);
			Assert.True(Run(() => other.killpoint == 1, 5), Log);
			// Regen brings it back whole.
			Assert.True(Run(() => Me.isAlive, 20), Log);
			Assert.Equal(full, Me.hp);
		}

		[Fact]
		public void HudBarsLabelsRadarTimerAndRighting()
		{
			ToMatch();
			string hp = ((float)Me.hp / Me.status.maxHP).ToString(System.Globalization.CultureInfo.InvariantCulture);
			Assert.Equal(hp, Show("Player.state.hudDisplay.hp.value"));
			Assert.Equal(ServerData.instance.nickName, Show("Player.state.hudDisplay.userName.text"));
			Assert.Equal(hp, Show("GameMode.ui.state.playerHp.gauge.value"));
			Assert.True(Run(() => GameMode.instance.ui.radar.points.Count > 0, 2), Log);
			Assert.True(Run(() => Show("GameMode.ui.state.timer.text") == "00:02", 5), Log);

			// Tipped over: the warning shows after 3 s; the button rights the tank.
			Me.transform.rotation = Quaternion.Euler(0f, 30f, 90f);
			Run(() => false, 2.5f);
			Assert.Equal("false", Show("GameMode.ui.erect.gameObject.activeSelf"));
			Assert.True(Run(() => Show("GameMode.ui.erect.gameObject.activeSelf") == "true", 1), Log);
			Do("call GameMode.ui.erect.UIButton.onClick.0.Execute");
			Run(() => false, 0.1f);
			Assert.False(Me.isOverturn);
			Assert.Equal("false", Show("GameMode.ui.erect.gameObject.activeSelf"));
		}

		[Fact]
		public void PauseResumeResultAndBackToFactory()
		{
			ToMatch(matchSeconds: "1.5");
			Do("call GameMode.PauseGame");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("true", Show("GameMode.ui.pause.gameObject.activeSelf"));
			Assert.False(GameMode.instance.isPlaying);
			Do("call GameMode.ResumeGame");
			Assert.True(GameMode.instance.isPlaying);

			// The time limit ends the match: the result panel with the rewards, and the currencies sent after it.
			int gold = ServerData.instance.gold;
			Assert.True(Run(() => Show("GameMode.ui.result.gameObject.activeSelf") == "true", 60), Log);
			Assert.False(Stage.IsRun());
			Defined.ResultInfo r = Server.instance.resultInfo;
			Assert.Equal(r.point.ToString(), Show("GameMode.ui.result.gpReward.text"));
			Assert.Equal(ServerData.instance.nickName, Show("GameMode.ui.result.mvp.items.0.name.text"));
			Assert.True(Run(() => ServerData.instance.gold == gold + r.golds[0] + r.golds[1] + r.golds[2], 5), Log);
			Do("call GameMode.LeaveGame");
			Assert.True(Run(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			Assert.True(Server.instance.IsRoom());
		}

		[Fact]
		public void LeaveFromThePausePanel()
		{
			ToMatch();
			Do("call GameMode.PauseGame");
			Do("call GameMode.LeaveRoom");
			Assert.Equal(1f, Time.timeScale);
			Assert.True(Run(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			Assert.False(Server.instance.IsRoom());
		}
	}
}

// The computer tanks: run by the room leader (this client, or a bot client that leads the room) and mirrored on the other peer; waves.
using System;
using System.Linq;
using Nettention.Proud;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class AITests : MatchGame
	{
		static ObjectState AI(int slot) { return Server.instance.aiMembers[slot].objectState; }

		// The fire button held on the nearest enemy (the target button again whenever the target is gone or out of range), until cond holds.
		bool Fight(Func<bool> cond, float gameSeconds)
		{
			return Run(() => {
				if (Me.isAlive && (Me.target == null || Me.target.isDead || !Me.isFire
					|| Vector3.Distance(Me.target.transform.position, Me.transform.position) > Me.status.turretRange)) {
					Do("call GameStage.OnTarget");
					Do("call GameStage.OnFire true");
				}
				return cond();
			}, gameSeconds);
		}

		[Fact]
		public void LeaderRunsTheComputerTanks()
		{
			Waits();
			ToFactory();
			Do("call FactoryUICommand.CreateTeam4");
			Assert.True(Run(() => Server.instance.IsRoom()), Log);
			foreach (int slot in new[] { 1, 3 }) {
				Do("set FactoryUICommand.selectedUserSlotIndex " + slot);
				Do("call FactoryUICommand.RoomSlotOptionAddAI");
				Assert.True(Run(() => Server.instance.aiMembers.ContainsKey(slot), 5), Log);
			}
			Do("call FactoryUICommand.RequestToggleReady");
			Play("desert");

			// Both appear at their slots' spawn points, enemies (odd slots), with the AI rank's status and the tank's model.
			ObjectState[] ais = { AI(1), AI(3) };
			for (int i = 0; i < 2; i++) {
				Assert.Same(ais[i], Identifiers.instance.GetObject(Server.instance.aiMembers[i * 2 + 1].identifier));
				Assert.Equal(Stage.gens[i * 2 + 1].GetPosition(), ais[i].transform.position);
				Assert.NotEqual(Me.alliance, ais[i].alliance);
				Assert.Equal(TankStatusTable.instance.GetItem(1).status.maxHP, ais[i].hp);
				Assert.Equal("m4", ais[i].model.name);
			}

			// They pick my tank across the map, out of their range, and drive towards it along their path; in range, they turn their
			// turrets on it and fire; their shells damage me.
			Assert.True(Run(() => ais.All(a => a.target == Me), 5), Log);
			Func<float> dist = () => Vector3.Distance(ais[0].transform.position, Me.transform.position);
			Assert.True(dist() > ais[0].status.turretRange);
			Assert.True(Run(() => dist() < ais[0].status.turretRange, 20), Log);
			Assert.True(Vector3.Distance(ais[0].pathPos, Me.transform.position) <= ais[0].status.turretRange + 2f);
			int full = Me.hp;
			Assert.True(Run(() => Me.hp < full, 20), Log);
			Assert.NotEqual(Quaternion.identity, ais[0].model.transform.Find("turret0").localRotation);

			// My shells damage them; the kill is reported, the server's AIDead credits me, and the room AI comes back.
			ObjectState hit = null;
			Assert.True(Fight(() => (hit = ais.FirstOrDefault(a => a.hp < a.status.maxHP)) != null, 60), Log);
			Assert.True(Fight(() => ais.Any(a => a.isDead), 60), Log);
			ObjectState dead = ais.First(a => a.isDead);
			Do("call GameStage.OnFire false");
			Assert.True(Run(() => Me.killpoint > 0, 5), Log);
			Assert.True(Run(() => dead.isAlive && dead.hp == dead.status.maxHP, 30), Log);
		}

		[Fact]
		public void OtherPeerFollowsTheLeader()
		{
			Waits();
			ToFactory();
			bot = new Bot("ace@example.com");
			Assert.True(Run(() => bot.loggedIn), Log);
			bot.Match(create: true);
			Assert.True(Run(() => bot.roomID > 0), Log);
			bot.send.RequestAddAI(HostID.HostID_Server, RmiContext.ReliableSend, 1);
			Do("call FactoryUICommand.JoinTeam4");
			Assert.True(Run(() => Server.instance.IsRoom() && Server.instance.aiMembers.ContainsKey(1) && Server.instance.groupHostID != HostID.HostID_None), Log);
			Assert.False(Server.instance.IsLeader());
			bot.send.RequestReady(HostID.HostID_Server, RmiContext.ReliableSend);
			Play("desert");

			ObjectState ai = AI(1);
			Assert.NotNull(ai);
			Assert.NotEqual(Me.alliance, ai.alliance);
			// Here it does nothing by itself: it stays where Regen put it.
			Vector3 start = ai.transform.position;
			Run(() => false, 2);
			Assert.Equal(start, ai.transform.position);

			// The leader's position (in my range) and path: it moves there and drives along the path.
			Vector3 pos = Me.transform.position + new Vector3(5f, 0f, 60f);
			bot.p2p.UpdateAIMove(bot.group, RmiContext.ReliableSend, 1, new Vector3(0f, 90f, 0f), pos);
			Assert.True(Run(() => ai.transform.position == pos, 5), Log);
			Vector3 to = pos + new Vector3(30f, 0f, 0f);
			bot.p2p.UpdateAIPathPos(bot.group, RmiContext.ReliableSend, 1, to, pos);
			Assert.True(Run(() => Vector3.Distance(ai.transform.position, to) < Vector3.Distance(pos, to) - 1f, 10), Log);

			// Its hp is the leader's: my own hits do not count here, the leader's UpdateAIHit does.
			Do("call GameStage.OnTarget");
			Do("call GameStage.OnFire true");
			Assert.True(Run(() => Me.aimComplete && UnityEngine.Object.FindObjectsOfType<BulletInfo>().Any(b => b.shooter == Me), 5), Log);
			Run(() => false, 3);
			Assert.Equal(ai.status.maxHP, ai.hp);
			bot.p2p.UpdateAIHit(bot.group, RmiContext.ReliableSend, 1, 100);
			Assert.True(Run(() => ai.hp == 100, 5), Log);
			Do("call GameStage.OnFire false");

			// The leader's target and fire: it aims at me and fires; the shells hurt me.
			bot.p2p.UpdateAITarget(bot.group, RmiContext.ReliableSend, 1, Me.identifier);
			bot.p2p.UpdateAIAttack(bot.group, RmiContext.ReliableSend, 1, true);
			Assert.True(Run(() => ai.target == Me && ai.isFire, 5), Log);
			int full = Me.hp;
			Assert.True(Run(() => Me.hp < full, 20), Log);

			// The leader reports the kill; the server's AIDead ends it here.
			bot.send.RequestAIDead(HostID.HostID_Server, RmiContext.ReliableSend, 1, Me.identifier, 1);
			Assert.True(Run(() => ai.isDead, 5), Log);
			Assert.True(Run(() => Me.killpoint == 1, 5), Log);
		}

		[Fact]
		public void KillingAWaveBringsTheNext()
		{
			ToMatch("CreateRaid");

			// Wave 1: three trucks side by side at group 0's spawn point, enemies, at the room's AI rank.
			ObjectState[] wave = Server.instance.aiMembers.Values.Select(a => a.objectState).ToArray();
			Assert.Equal(3, wave.Length);
			Defined.Status status = APCStatusTable.instance.GetStatus(501, (Defined.TankRank)Server.instance.aiRank);
			foreach (ObjectState ai in wave) {
				Assert.Equal("apc_truck", ai.model.name);
				Assert.Equal("Supply truck", ai.hudDisplay.userName.text);
				Assert.Equal(status.maxHP, ai.hp);
				Assert.NotEqual(Me.alliance, ai.alliance);
				Assert.True(Vector3.Distance(Stage.waveGens[0].transform.position, ai.transform.position) < 10f);
			}

			// The targeted truck shot down: its wreck goes after 3 s without the marker, which shows on the next target.
			Do("call GameStage.OnTarget");
			Do("call GameStage.OnFire true");
			ObjectState first = Me.target;
			Assert.True(Run(() => first.isDead, 60), Log);
			Do("call GameStage.OnFire false");
			Assert.True(Run(() => first == null, 5), Log);
			Do("call GameStage.OnTarget");
			Run(() => false, 0.1f);
			Transform marker = Me.target.transform.Find(Shared.targetPoint.name + "(Clone)");
			Assert.True(marker != null && marker.gameObject.activeSelf, Log);
			Assert.DoesNotContain("has no receiver", Log);
			// Past the marker's first second, its level still follows the range: out of range, the lowest mark shows.
			GameObject lowest = marker.Find("TargetLevel0(Clone)").gameObject;
			Run(() => false, 1.5f);
			Assert.False(lowest.activeSelf);
			Vector3 at = Me.transform.position;
			Me.transform.position = at + (at - Me.target.transform.position).normalized * Me.status.turretRange;
			Run(() => false, 0.1f);
			Assert.True(lowest.activeSelf, Log);
			Me.transform.position = at;

			// Shot down: their wrecks go, and the next wave (trucks and half-tracks) comes with the cleared wave's reward.
			Assert.True(Fight(() => wave.All(a => a == null || a.isDead), 60), Log);
			Assert.True(Run(() => wave.All(a => a == null), 10), Log);
			Assert.True(Run(() => Server.instance.aiMembers.Values.Count(a => a.objectState != null) == 4, 5), Log);
			Assert.Equal("true", Show("GameMode.ui.miniResult.gameObject.activeSelf"));
			ObjectState[] tracks = Server.instance.aiMembers.Values.Select(a => a.objectState).Where(a => a != null && a.model.name == "apc_halftrack").ToArray();
			Assert.Equal(2, tracks.Length);

			// Group 1's half-tracks drive the map's route instead of hunting.
			Vector3 point = Stage.waveRoutes[1].GetChild(0).position;
			Assert.True(Run(() => tracks.All(a => a.pathPos == point), 5), Log);
			float before = tracks[0].transform.position.x;
			Assert.True(Run(() => tracks[0].transform.position.x < before - 2f, 20), Log);
		}
	}
}

// The match: start, driving and fighting, the HUD, pause, leave and the result; a second player is a bot client.
using Nettention.Proud;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MatchTests : MatchGame
	{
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
			// A terrain set higher in the world: spawn points stand on it.
			Terrain.activeTerrain.transform.position += Vector3.up * 10f;
			Assert.Equal(Terrain.activeTerrain.GetPosition().y + 2f, gen.GetPosition().y);
			Terrain.activeTerrain.transform.position -= Vector3.up * 10f;
			Defined.Status status = GameStage.TankStatus(member.tank, member.card);
			Assert.Equal(status.maxHP * member.tank.durability / 100, Me.hp);
			Assert.Equal(TankTable.instance.GetItem(member.tank.type).type, Me.model.name);
			Assert.NotNull(Me.model.transform.Find("turret0/canon"));
			Assert.Equal("false", Show("GameMode.ui.wait.panel.gameObject.activeSelf"));
			// The camera option: behind the tank as it turns (Back), above it (Top).
			Me.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			Run(() => false, 2);
			Assert.True(Vector3.Dot(Camera.main.transform.position - Me.transform.position, Me.transform.forward) < -10f);
			SaveData.instance.info.option.camType = 2;
			Run(() => false, 2);
			Assert.True(Camera.main.transform.forward.y < -0.99f);
		}

		[Fact]
		public void DriveFireHitDieAndComeBack()
		{
			ToMatch(withBot: true);
			ObjectState other = Other();
			Assert.NotEqual(Me.alliance, other.alliance);

			// The pad pushed up (typed, as a finger on it) drives the tank forward; released, it stops.
			Vector3 start = Me.transform.position;
			Drive(true);
			Run(() => false, 1);
			Assert.Equal(1, Me.moveVertical);
			Assert.True(Vector3.Dot(Me.transform.position - start, Me.transform.forward) > 0.5f);
			Drive(false);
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
			ToMatch(withBot: true);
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

			// Rammed to death by the other player: the damage shows over my tank, and the score list ranks its kill above me.
			Server.RoomMember other = Server.instance.roomMembers.Values[1];
			bot.p2p.ActiveRam(bot.group, RmiContext.ReliableSend, Me.identifier, 1e6f);
			UIInterfacePointNotice[] p = GameMode.instance.ui.state.points;
			Assert.True(Run(() => p[0].point.text == "1", 5), Log);
			Assert.Single(Me.hudDisplay.damageRam.entries);
			Assert.Equal("1 " + other.name + " 1, 2 " + ServerData.instance.nickName + " 0, False", string.Join(", ", p[0].rank.text + " " + p[0].name.text + " " + p[0].point.text, p[1].rank.text + " " + p[1].name.text + " " + p[1].point.text, p[2].gameObject.activeSelf));

			// The server broadcasts the kill, which names the attacker and the target.
			Assert.True(Run(() => Show("GameMode.ui.alert.text") == other.name + " > " + Me.name, 1), Log);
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

			// The time limit ends the match, paused again: the pause panel goes, the result panel with the rewards comes, and
			// the currencies are sent after it.
			Do("call GameMode.PauseGame");
			int gold = ServerData.instance.gold;
			Assert.True(Run(() => Show("GameMode.ui.result.gameObject.activeSelf") == "true", 60), Log);
			Assert.Equal("false", Show("GameMode.ui.pause.gameObject.activeSelf"));
			Assert.False(Stage.IsRun());
			Defined.ResultInfo r = Server.instance.resultInfo;
			Assert.Equal(r.point.ToString(), Show("GameMode.ui.result.gpReward.text"));
			Assert.Equal(ServerData.instance.nickName, Show("GameMode.ui.result.mvp.items.0.name.text"));
			Assert.True(Run(() => ServerData.instance.gold == gold + r.golds[0] + r.golds[1] + r.golds[2], 5), Log);
			Do("call GameMode.LeaveGame");
			Assert.True(Run(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			Assert.True(Server.instance.IsRoom());
			// The match wore the tank (80 % less the [Match] wear of 10); the room's quick repair restores it.
			string repair = "FactoryUICommand.ui.room.quickRepair.persent.text";
			Assert.True(Run(() => Show(repair) == "70", 1), Log);
			Do("call FactoryUICommand.QuickRepair");
			Assert.True(Run(() => Show(repair) == "100", 5), Log);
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

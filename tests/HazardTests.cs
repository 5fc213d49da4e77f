// The stage: drops and buffs, bombardments, goliaths, mines and the room's active skill; the headquarters, the
// howitzer, the golden truck and the move-clear area. A second player is a bot client.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class HazardTests : MatchGame
	{
		// A drop as a destroyed computer tank leaves it, a few units ahead of the player's tank.
		static GameObject Drop(GameObject prefab, int value = 0)
		{
			GameObject item = Shared.CreateItem(prefab, Me.transform.position + Me.transform.forward * 5f + Vector3.up, Quaternion.identity);
			if (value > 0)
				item.SendMessage("SetValue", value);
			return item;
		}

		[Fact]
		public void DropsBuffsBombardmentGoliathAndSkill()
		{
			// The goliath, the shop's third skill, chosen in the room: its price leaves the gold at the start.
			ToMatch(skill: 3, withBot: true);
			ObjectState other = Other();
			Assert.True(Run(() => Show("SkillButtonManager.button.activeSelf") == "true", 1), Log);
			Assert.Equal("skill_goliath", Show("SkillButtonManager.uiSkill.icon.spriteName"));
			Assert.True(Run(() => ServerData.instance.gold == roomGold - 120, 1), Log);

			// The stage's bombers: another peer's strike lands on the tank after its delay; the damage is told back.
			int full = Me.hp;
			bot.Bomb(Me.transform.position);
			Run(() => false, 1);
			Assert.Equal(full, Me.hp);
			Assert.True(Run(() => Me.hp == full - (150 - Me.status.armour), 3), Log);
			Assert.True(Run(() => bot.lastHit == Me.hp, 2), Log);

			// Drops ahead: driving over them picks them up. Gold reaches the server; a heal restores hp; skill points; the boost.
			int gold = ServerData.instance.gold, healed = Math.Min(Me.hp + 200, Me.status.maxHP);
			float speed = Me.status.moveSpeed;
			GameObject[] items = { Drop(Shared.itemLifepoint), Drop(Shared.itemSkillpoint), Drop(Shared.itemSkillpoint), Drop(Shared.itemNos), Drop(Shared.itemGold, 120) };
			Drive(true);
			Assert.True(Run(() => items.All(i => i == null), 8), Log);
			Assert.Equal(healed, Me.hp);
			Assert.True(Run(() => bot.lastHeal == healed && bot.buff == InstanceBuffTable.NOS_BUFF_INDEX, 2), Log);
			Assert.Equal(40, Me.skillPoint);
			Assert.Equal(speed + 30f, Me.status.moveSpeed);
			Assert.True(Run(() => ServerData.instance.gold == gold + 120, 3), Log);
			Assert.Equal("120", Show("GameMode.ui.state.reward.gold.text"));
			// The boost's exhaust burns while the tank drives, and stops when the boost is over.
			ParticleEmitter[] exhaust = Me.model.GetComponentsInChildren<ParticleEmitter>(false).Where(e => e.name.StartsWith("NosParticle")).ToArray();
			Assert.True(exhaust.Length == 2 && exhaust.All(e => e.emit));
			Assert.True(Run(() => Me.status.moveSpeed == speed, 6), Log);
			Assert.True(Run(() => exhaust.All(e => !e.emit), 1), Log);
			Drive(false);

			// The chosen skill is ready: the button sends a goliath at the nearest enemy and the others replay it.
			Assert.True(Run(() => Show("SkillButtonManager.uiSkill.icon.spriteName") == "skill_goliath_active", 1), Log);
			Do("call GameMode.ui.buttons.skillA.UIButton.OnClick");
			Assert.Equal(0, Me.skillPoint);
			Assert.Same(other, Me.target);
			Assert.Equal(Me.alliance, Find<GoliathManager>().alliance);
			Assert.True(Run(() => bot.skills == 1, 2), Log);

			// The other player's bombardment lands on this tank.
			int hp = Me.hp;
			bot.Skill(Me.identifier);
			Assert.True(Run(() => Me.hp < hp, 5), Log);
			Assert.Equal(hp - (200 - Me.status.armour), Me.hp);
		}

		// The rules the pickups and the skill rest on: an item the other player's tank drives over gives this client nothing; the
		// skill needs its points and then its cool-down before it goes off again.
		[Fact]
		public void OthersPickupsAndSkillPointsAndCoolDown()
		{
			ToMatch(skill: 1, withBot: true);
			ObjectState other = Other();
			int gold = ServerData.instance.gold;
			GameObject item = Shared.CreateItem(Shared.itemGold, other.transform.position + Vector3.up, Quaternion.identity);
			item.SendMessage("SetValue", 50);
			Assert.True(Run(() => item == null, 3), Log);
			Run(() => false, 1);
			Assert.Equal(gold, ServerData.instance.gold);

			Me.AddSkillPoint(20);
			Do("call GameMode.ui.buttons.skillA.UIButton.OnClick");
			Assert.Null(Find<BombardmentInfo>());
			Assert.Equal(20, Me.skillPoint);
			Me.AddSkillPoint(60);
			Do("call GameMode.ui.buttons.skillA.UIButton.OnClick");
			Assert.Equal(50, Me.skillPoint);
			Do("call GameMode.ui.buttons.skillA.UIButton.OnClick");
			Assert.Equal(50, Me.skillPoint);
			Assert.True(Run(() => bot.skills == 1, 2), Log);
			Assert.Single(UnityEngine.Object.FindObjectsOfType<BombardmentInfo>());
		}

		[Fact]
		public void MineHowitzerTruckMoveClearAndHeadquarters()
		{
			ToMatch("CreateCampain", "campaign_1");
			HQManager hq = Find<HQManager>();
			ObjectState howitzer = Find<HowitzerManager>().GetComponent<ObjectState>();
			Assert.Same(howitzer, Server.instance.aiMembers[howitzer.slot].objectState);
			Assert.Same(howitzer, Identifiers.instance.GetObject(howitzer.identifier));
			// Both at their rows' status for the room's AI rank, named from their models.
			Defined.TankRank rank = (Defined.TankRank)Server.instance.aiRank;
			Assert.Equal(APCStatusTable.instance.GetStatus(504, rank).maxHP, howitzer.hp);
			Assert.Equal(APCStatusTable.instance.GetStatus(503, rank).maxHP, hq.GetComponent<ObjectState>().hp);
			Assert.Equal("Howitzer bunker", howitzer.hudDisplay.userName.text);
			Assert.Equal("Headquarters", Show("HQManager.ObjectState.hudDisplay.userName.text"));
			Assert.DoesNotContain("no receiver", Log);

			// The golden truck drives its route, waypoint to waypoint.
			StageGoldenTruck route = Find<StageGoldenTruck>();
			Assert.True(Run(() => Find<GoldenTruckManager>() != null, 1), Log);
			Assert.True(Run(() => Show("StageGoldenTruck.wayIndex") == "1", 5), Log);
			Assert.True(Run(() => Show("StageGoldenTruck.wayIndex") == "3", 10), Log);
			Assert.True((Find<GoldenTruckManager>().transform.position - route.wayPoints[2].transform.position).magnitude < 4f);

			// A mine ahead of the spawn point blows up under the tank.
			// (The campaign's computer tanks may hit it too.)
			int full = Me.hp;
			Drive(true);
			Assert.True(Run(() => UnityEngine.Object.FindObjectsOfType<MineManager>().Length == 2, 8), Log);
			Drive(false);
			Assert.True(Me.hp <= full - 150, Me.hp + " of " + full);

			// The howitzer holds its fire at the spawn row and fires at a tank in its range.
			Func<bool> howitzerShell = () => UnityEngine.Object.FindObjectsOfType<BulletInfo>().Any(b => b.shooter == howitzer);
			Assert.False(howitzerShell());
			Me.transform.position = howitzer.transform.position + new Vector3(0f, 2f, -30f);
			int hp = Me.hp;
			Assert.True(Run(howitzerShell, 5), Log);
			Assert.True(Run(() => Me.hp < hp, 5), Log);

			// Driving into the move-clear area shows the stage-clear notice.
			Me.transform.position = new Vector3(550f, 2f, 428f);
			Me.transform.rotation = Quaternion.identity;
			Assert.Equal("false", Show("GameMode.ui.miniResult.gameObject.activeSelf"));
			Drive(true);
			Assert.True(Run(() => Show("GameMode.ui.miniResult.gameObject.activeSelf") == "true", 5), Log);
			Drive(false);
			Assert.Equal(StringTable.instance.GetString("ingameClear"), Show("GameMode.ui.miniResult.head.text"));

			// The headquarters falls to the leader's hit: game over, the match is lost.
			Do("call HQManager.AITransmitState.OnHit 5000");
			Assert.True(Run(() => Show("GameMode.ui.result.gameObject.activeSelf") == "true", 10), Log);
			Assert.False(Server.instance.resultInfo.isWin);
		}
	}
}

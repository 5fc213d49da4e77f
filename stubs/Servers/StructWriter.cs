// Stand-in for the real servers' marshaling: writes the structures the servers send, in the order and widths CustomMarshaler.Read reads them.
using System.Collections.Generic;
using Nettention.Proud;

namespace Servers
{
	public static class StructWriter
	{
		// A message as a proxy starts it: the RmiID, then the arguments.
		public static Message Begin(RmiID id)
		{
			Message m = new Message();
			m.Write(id);
			return m;
		}

		// The 14 status values of the tank tables (TankStatusTable, ReinforceTable).
		static void WriteStatus(Message m, Defined.Status s)
		{
			WriteStatus11(m, s);
			m.Write((short)s.radarDistance);
			m.Write((short)s.radioDistance);
			m.Write((short)s.weight);
		}

		// The first 11 status values (APCStatusTable).
		static void WriteStatus11(Message m, Defined.Status s)
		{
			m.Write((short)s.damage);
			m.Write((short)s.armour);
			m.Write((short)s.maxHP);
			m.Write((short)s.moveSpeed);
			m.Write((short)s.rotateSpeed);
			m.Write((short)s.turretSpeed);
			m.Write((short)s.turretRange);
			m.Write((short)s.elevationAngle);
			m.Write((short)s.fireTime);
			m.Write((short)s.cartridge);
			m.Write((short)s.cartridgeFireTime);
		}

		public static void Write(Message m, Defined.XMLDataSet set)
		{
			m.Write(set.maps.Count);
			foreach (MapTable.Item i in set.maps) {
				m.Write(i.index);
				m.Write(i.type);
				m.Write((byte)i.category);
			}

			m.Write(set.tankStatus.Count);
			foreach (TankStatusTable.Item i in set.tankStatus) {
				m.Write(i.index);
				WriteStatus(m, i.status);
			}

			m.Write(set.dailyRewards.Count);
			foreach (DailyRewardTable.Item i in set.dailyRewards) {
				m.Write((byte)i.date);
				m.Write((byte)i.type);
				m.Write((short)i.value);
			}

			m.Write(set.tanks.Count);
			foreach (TankTable.Item i in set.tanks) {
				m.Write(i.index);
				m.Write(i.type);
				m.Write((byte)i.oil);
				m.Write((byte)i.point);
				m.Write(i.price);
				m.Write((byte)i.maxLevel);
				m.Write(i.bulletType);
				m.Write(i.size.ToString());
				m.Write(i.nation.ToString());
				m.Write((byte)i.rank);
				m.Write((byte)i.mass);
				m.Write((byte)i.buyType);
			}

			// The client reads the first string into desc and overwrites it with the second.
			m.Write(set.achieves.Count);
			foreach (AchieveTable.Item i in set.achieves) {
				m.Write(i.index);
				m.Write((short)(i.setInfo.set * 100 + i.setInfo.index));
				m.Write(i.type);
				m.Write((byte)i.rewardType);
				m.Write(i.rewardValue);
				m.Write(i.rewardDesc);
				m.Write((byte)i.category);
				m.Write(i.value);
				m.Write(i.target);
				m.Write(i.desc);
				m.Write(i.isOn);
			}

			m.Write(set.rPrice.Count);
			foreach (ReinforcePriceTable.Item i in set.rPrice) {
				m.Write((byte)i.rank);
				m.Write((byte)i.level);
				m.Write((byte)i.metal1);
				m.Write((short)i.metalValue1);
				m.Write((byte)i.metal2);
				m.Write((short)i.metalValue2);
				m.Write((short)i.gold);
				m.Write((short)i.gem);
				m.Write((byte)i.chance);
			}

			// One row per (tank, part); the client groups consecutive rows of one tank.
			List<(int, ReinforceTable.PartItem)> parts = new List<(int, ReinforceTable.PartItem)>();
			foreach (ReinforceTable.Item i in set.rStatus) {
				foreach (ReinforceTable.PartItem p in i.items)
					parts.Add((i.index, p));
			}
			m.Write(parts.Count);
			foreach ((int index, ReinforceTable.PartItem p) in parts) {
				m.Write(index);
				m.Write((byte)p.type);
				WriteStatus(m, p.status);
			}

			m.Write(set.APCs.Count);
			foreach (APCTable.Item i in set.APCs) {
				m.Write(i.index);
				m.Write(i.type);
				m.Write((byte)i.mass);
				m.Write((byte)i.reward);
			}

			m.Write(set.dropItems.Count);
			foreach (DropItemTable.Item i in set.dropItems) {
				m.Write((byte)i.type);
				m.Write((byte)i.set);
				m.Write((byte)i.rate);
				m.Write((short)i.value);
				m.Write((byte)i.from);
				m.Write((byte)i.to);
			}

			m.Write(set.activeSkill.Count);
			foreach (ActiveSkillTable.Item i in set.activeSkill) {
				m.Write(i.index);
				m.Write(i.type);
				m.Write((short)i.point);
				m.Write((short)i.value);
				m.Write((short)i.price);
				m.Write(i.image);
				m.Write((byte)i.skillType);
				m.Write(i.coolTime);
			}

			m.Write(set.instanceBuffs.Count);
			foreach (InstanceBuffTable.Item i in set.instanceBuffs) {
				m.Write(i.index);
				m.Write((byte)i.type);
				m.Write(i.value);
				m.Write(i.time);
			}

			m.Write(set.cards.Count);
			foreach (CardTable.Item i in set.cards) {
				m.Write(i.index);
				m.Write(i.type);
				m.Write(i.nation.ToString());
				m.Write(i.sex);
			}

			m.Write(set.shopResource.Count);
			foreach (ShopResourceTable.Item i in set.shopResource) {
				m.Write(i.index);
				m.Write((byte)i.page);
				m.Write(i.value);
				m.Write((byte)i.priceType);
				m.Write(i.price);
				m.Write(i.isHot);
			}

			m.Write(set.rPart.Count);
			foreach (ReinforcePartTable.Item i in set.rPart) {
				m.Write(i.index);
				m.Write((byte)i.type);
				m.Write(i.image);
			}

			m.Write(set.status.Count);
			foreach (StatusTable.Item i in set.status) {
				m.Write(i.index);
				m.Write(i.type);
			}

			m.Write(set.campains.Count);
			foreach (CampainInfoTable.Item i in set.campains) {
				m.Write(i.map);
				m.Write(i.rankB);
				m.Write(i.rankC);
				m.Write(i.rankD);
				m.Write(i.rankE);
				m.Write(i.rankF);
				m.Write(i.rankG);
				m.Write(i.introKey);
				m.Write(i.timeLimit);
			}

			m.Write(set.apcStatus.Count);
			foreach (APCStatusTable.Item i in set.apcStatus) {
				m.Write(i.type);
				m.Write(i.status.Count);
				foreach (KeyValuePair<Defined.TankRank, Defined.Status> s in i.status) {
					WriteStatus11(m, s.Value);
					m.Write((byte)s.Key);
				}
			}

			Defined.ConfigData c = set.config;
			m.Write(c.controlDiffHorizontal);
			m.Write(c.controlDiffVertical);
			m.Write(c.camInitDistance);
			m.Write(c.camInitElevationAngle);
			m.Write(c.camInitTraverseAngle);
			m.Write(c.camInitLookAtDistance);
			m.Write(c.maxLoadingImage);
			m.Write(c.maxLoadingLabel);
			m.Write(c.ingameAPCRewardCopperChance);
			m.Write(c.ingameAPCRewardIronChance);
			m.Write(c.minFireTime);
		}

		public static void Write(Message m, Defined.LocalData data)
		{
			m.Write(data.gemPrice.Count);
			foreach (GemPriceTable.Item i in data.gemPrice) {
				m.Write(i.index);
				m.Write(i.value);
			}
		}

		public static void Write(Message m, Defined.VersionInfo v)
		{
			m.Write(v.state);
			m.Write(v.main);
			m.Write(v.server);
			m.Write(v.sub);
		}

		public static void Write(Message m, Defined.NoticeData d)
		{
			m.Write(d.infos.Count);
			foreach (Defined.NoticeInfo i in d.infos) {
				m.Write(i.image);
				m.Write(i.text);
			}
		}

		public static void Write(Message m, Defined.MetalInfo metal)
		{
			m.Write(metal.copper);
			m.Write(metal.iron);
			m.Write(metal.aluminium);
			m.Write(metal.titanium);
		}

		public static void Write(Message m, Defined.TankInfo t)
		{
			m.Write(t.type);
			m.Write(t.crewID);
			m.Write(t.durability);
			m.Write(t.reinforces.Count);
			foreach (Defined.TankReinforce r in t.reinforces) {
				m.Write(r.index);
				m.Write(r.level);
			}
		}

		public static void Write(Message m, Defined.CardInfo c)
		{
			m.Write(c.guid);
			m.Write(c.type);
			m.Write(c.rank);
			m.Write(c.bg);
			m.Write(c.enchants.Count);
			foreach (Defined.CardEnchant e in c.enchants) {
				m.Write(e.type);
				m.Write(e.value);
			}
		}

		public static void Write(Message m, Defined.AchieveData a)
		{
			m.Write(a.killCnt_A);
			m.Write(a.killCnt_B);
			m.Write(a.killCnt_C);
			m.Write(a.killCnt_D);
			m.Write(a.killCnt_E);
			m.Write(a.killCnt_F);
			m.Write(a.killCnt_G);
			m.Write(a.playDate);
			m.Write(a.battleTimeMiniute);
			m.Write(a.crewCnt);
			m.Write(a.reinforceCnt);
			m.Write(a.totalKill);
			m.Write(a.killCntRaid);
			m.Write(a.killPointRaid);
		}

		public static void Write(Message m, Defined.PnTimeInfo t)
		{
			t = t ?? new Defined.PnTimeInfo();
			m.Write(t.year);
			m.Write(t.month);
			m.Write(t.day);
			m.Write(t.hour);
			m.Write(t.min);
			m.Write(t.sec);
			m.Write(t.milliSec);
			m.Write(t.dayOfYear);
		}

		public static void Write(Message m, Defined.FriendInfo f)
		{
			m.Write(f.FID);
			m.Write(f.isConnect);
			m.Write(f.relation);
			m.Write(f.profileCardType);
			m.Write(f.profileCardRank);
			m.Write(f.nickname);
			Write(m, f.lastGiftTime);
		}

		public static void Write(Message m, Defined.FriendData d)
		{
			m.Write(d.infos.Count);
			foreach (Defined.FriendInfo f in d.infos)
				Write(m, f);
		}

		public static void Write(Message m, Defined.PremiumServiceInfo p)
		{
			m.Write(p.date);
			m.Write(p.days.Count);
			foreach (byte day in p.days)
				m.Write(day);
			m.Write(p.addCash);
		}

		public static void Write(Message m, Defined.MailboxData d)
		{
			m.Write(d.data.Count);
			foreach (Defined.MailboxInfo i in d.data) {
				m.Write(i.MID);
				m.Write(i.fromNick);
				m.Write(i.msgType);
				m.Write(i.gift);
				m.Write(i.value);
				Write(m, i.recvTime);
			}
		}

		public static void Write(Message m, Defined.RankingData d)
		{
			m.Write(d.infos.Count);
			foreach (Defined.ScoreRankingInfo i in d.infos) {
				m.Write(i.nickname);
				m.Write(i.score);
				m.Write(i.typeCard);
				m.Write(i.rank);
				m.Write(i.buddy);
				m.Write(i.isOn);
				m.Write(i.accountID);
			}
		}

		public static void Write(Message m, Defined.SkillInfo s)
		{
			for (int i = 0; i < 8; i++) {
				m.Write(s.ids[i]);
				m.Write(s.skills[i]);
			}
		}

		public static void Write(Message m, Defined.InviteData d)
		{
			m.Write(d.infos.Count);
			foreach (Defined.InviteInfo i in d.infos) {
				m.Write(i.roomID);
				m.Write(i.map);
				m.Write(i.mode);
				m.Write(i.rank);
				m.Write(i.inviter);
				m.Write(i.profileCardType);
				m.Write(i.profileCardRank);
			}
		}

		public static void Write(Message m, Defined.WaveData d)
		{
			m.Write(d.waves.Count);
			foreach (Defined.WaveInfo w in d.waves) {
				m.Write((byte)w.category);
				m.Write(w.type);
				m.Write(w.count);
				m.Write(w.modulus);
				m.Write(w.genGroup);
				m.Write((byte)w.rank);
			}
			m.Write(d.gold);
			Write(m, d.metal);
			m.Write(d.isShowReward);
			m.Write(d.isBomb);
		}

		public static void Write(Message m, Defined.MvpInfo v)
		{
			foreach (Defined.MvpInfo.Entry e in v.mvps) {
				m.Write(e.name);
				m.Write(e.id);
			}
		}

		public static void Write(Message m, Defined.ResultInfo r)
		{
			m.Write(r.isWin);
			m.Write(r.isDraw);
			m.Write(r.rank);
			m.Write(r.kill);
			m.Write(r.playTime);
			m.Write(r.maxStage);
			m.Write(r.star);
			m.Write(r.point);
			foreach (int[] list in new[] { r.golds, r.ranks, r.cashs }) {
				foreach (int v in list)
					m.Write(v);
			}
			Write(m, r.metal);
		}

		static void Write(Message m, List<int> list)
		{
			m.Write(list.Count);
			foreach (int i in list)
				m.Write(i);
		}

		public static void Write(Message m, Defined.ServerData s)
		{
			m.Write(s.id);
			m.Write(s.name);
			m.Write(s.nickname);
			m.Write(s.gold);
			m.Write(s.cash);
			m.Write(s.rank);
			m.Write(s.lastTank);
			m.Write(s.tankRank);
			m.Write(s.oil);
			m.Write(s.oilMax);
			m.Write(s.oilAddSec);
			m.Write(s.lastOilTime);
			Write(m, s.metal);
			m.Write(s.isBuyStarterKit);
			m.Write(s.playDate);
			m.Write(s.isBuy10OilMax);
			m.Write(s.isClearTutorial);
			m.Write(s.tanks.Count);
			foreach (Defined.TankInfo t in s.tanks)
				Write(m, t);
			m.Write(s.cards.Count);
			foreach (Defined.CardInfo c in s.cards)
				Write(m, c);
			Write(m, s.achieves);
			Write(m, s.maps);
			Write(m, s.achieveData);
			m.Write(s.friends.Count);
			foreach (Defined.FriendInfo f in s.friends)
				Write(m, f);
			Write(m, s.productBuys);
			m.Write(s.recodes.Count);
			foreach (KeyValuePair<int, int> r in s.recodes) {
				m.Write(r.Key);
				m.Write(r.Value);
			}
		}
	}
}

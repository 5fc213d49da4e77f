// Stand-in for the real servers' marshaling: writes the structures the servers send, in the order and widths CustomMarshaler.Read reads them.
using System.Collections.Generic;
using Nettention.Proud;

namespace Servers
{
	// Partial: the game server adds its own Write methods in another file.
	public static partial class StructWriter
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
	}
}

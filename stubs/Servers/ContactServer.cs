// Stand-in for the real contact server: sends the data tables (ReqXMLDataSet) and the language data (ReqLocalData) from the data file.
using System.Collections.Generic;
using Nettention.Proud;

namespace Servers
{
	// Attached to the NetServer it shares with the game server.
	public class ContactServer
	{
		readonly NetServer net;
		readonly C2S_PreContact.Stub stub = new C2S_PreContact.Stub();
		public readonly Defined.XMLDataSet dataSet;
		readonly ServerDataFile data;

		public ContactServer(NetServer net, ServerDataFile data)
		{
			this.net = net;
			this.data = data;
			dataSet = BuildDataSet(data);
			net.AttachStub(stub);
			stub.ReqXMLDataSet = OnReqXMLDataSet;
			stub.ReqLocalData = OnReqLocalData;
		}

		// S2C_PreContact.Proxy would marshal with CustomMarshaler.Write, which writes nothing for these; StructWriter writes them.
		bool OnReqXMLDataSet(HostID remote, RmiContext rmiContext)
		{
			Message m = StructWriter.Begin(S2C_PreContact.Common.UpdateXMLDataSet);
			StructWriter.Write(m, dataSet);
			net.Send(remote, RmiContext.ReliableSend, m);
			return true;
		}

		// One gem price list serves every language.
		bool OnReqLocalData(HostID remote, RmiContext rmiContext, int language)
		{
			Message m = StructWriter.Begin(S2C_PreContact.Common.UpdateLocalData);
			StructWriter.Write(m, BuildLocalData(data, language));
			net.Send(remote, RmiContext.ReliableSend, m);
			return true;
		}

		public static Defined.LocalData BuildLocalData(ServerDataFile data, int language)
		{
			Defined.LocalData local = new Defined.LocalData();
			local.gemPrice = data.Rows<GemPriceTable.Item>("GemPrice");
			return local;
		}

		class ReinforceRow
		{
			public int index;
			public ReinforceTable.PartItem part = new ReinforceTable.PartItem();
		}

		class APCStatusRow
		{
			public int type;
			public Defined.TankRank rank;
			public Defined.Status status = new Defined.Status();
		}

		public static Defined.XMLDataSet BuildDataSet(ServerDataFile data)
		{
			Defined.XMLDataSet set = new Defined.XMLDataSet();
			set.maps = data.Rows<MapTable.Item>("Map");
			set.tankStatus = data.Rows<TankStatusTable.Item>("TankStatus");
			set.dailyRewards = data.Rows<DailyRewardTable.Item>("DailyReward");
			set.tanks = data.Rows<TankTable.Item>("Tank");
			set.achieves = data.Rows<AchieveTable.Item>("Achieve");
			set.rPrice = data.Rows<ReinforcePriceTable.Item>("ReinforcePrice");
			foreach (ReinforceRow r in data.Rows<ReinforceRow>("Reinforce")) {
				ReinforceTable.Item item = set.rStatus.Find(i => i.index == r.index);
				if (item == null) {
					item = new ReinforceTable.Item { index = r.index };
					set.rStatus.Add(item);
				}
				item.items.Add(r.part);
			}
			set.APCs = data.Rows<APCTable.Item>("APC");
			set.dropItems = data.Rows<DropItemTable.Item>("DropItem");
			set.activeSkill = data.Rows<ActiveSkillTable.Item>("ActiveSkill");
			set.instanceBuffs = data.Rows<InstanceBuffTable.Item>("InstanceBuff");
			set.cards = data.Rows<CardTable.Item>("Card");
			set.shopResource = data.Rows<ShopResourceTable.Item>("ShopResource");
			set.rPart = data.Rows<ReinforcePartTable.Item>("ReinforcePart");
			set.status = data.Rows<StatusTable.Item>("Status");
			set.campains = data.Rows<CampainInfoTable.Item>("CampainInfo");
			foreach (APCStatusRow r in data.Rows<APCStatusRow>("APCStatus")) {
				APCStatusTable.Item item = set.apcStatus.Find(i => i.type == r.type);
				if (item == null) {
					item = new APCStatusTable.Item { type = r.type };
					set.apcStatus.Add(item);
				}
				item.status[r.rank] = r.status;
			}
			set.config = data.Row<Defined.ConfigData>("Config");
			return set;
		}
	}
}

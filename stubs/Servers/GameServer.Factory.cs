// Stand-in for the game server's factory answers: start values, oil refills, daily reward, premium service, tanks, crew cards, parts, achievements, shop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Nettention.Proud;

namespace Servers
{
	public partial class GameServer
	{
		// UpdateAddFriend, UpdateRemoveFriend and ResultVerify results.
		const int RESULT_OK = 1;
		const int RESULT_REFUSED = 0;
		// UpdateTankCommand types (FactoryUICommand.UpdateTankEffect).
		const int TANK_PURCHASE = 1;
		const int TANK_REINFORCE = 2;
		const int TANK_REPAIR = 3;
		// No effect: a tank worn in a match.
		const int TANK_WORN = 0;
		// PremiumServiceInfo counts days in rounds of 30 (FactoryUICommand.UpdatePremiumService).
		const int PREMIUM_ROUND = 30;

		// [AccountStart]: data.lastTank is also the first tank.
		class StartRow
		{
			public Defined.ServerData data = new Defined.ServerData();
			public int durability;
			public Defined.PremiumServiceInfo premium = new Defined.PremiumServiceInfo();
		}

		// [CardDraw]: what CreateCard(type) costs and draws; cards of that rank sell for sell gold.
		class CardDrawRow
		{
			public int type;
			public int gold;
			public int gem;
			public int rank;
			public float enchant;
			public int sell;
		}

		// [Package]: what a Shared.PACKAGE_* product gives.
		class PackageRow
		{
			public int product;
			public int tank;
			public int gold;
			public int cash;
			public short oil;
			public short oilMax;
			public int premiumDays;
		}

		// [RewardVideo]: the reward for a watched video, at most one per minutes.
		class RewardVideoRow
		{
			public Defined.DailyReward type;
			public int value;
			public int minutes;
		}

		// Tests only: purchase data with an orderId and a signature passes as verified. The stand-in cannot check a
		// store's signature, so otherwise it refuses every verification.
		internal static bool trustPurchases;

		List<TankTable.Item> tankTable;
		List<ReinforcePartTable.Item> partTable;
		List<ReinforcePriceTable.Item> priceTable;
		List<AchieveTable.Item> achieveTable;
		List<CardTable.Item> cardTable;
		List<StatusTable.Item> statusTable;
		List<ShopResourceTable.Item> shopTable;
		List<DailyRewardTable.Item> dailyTable;
		List<CardDrawRow> cardDraws;
		List<PackageRow> packages;
		RewardVideoRow video;
		readonly Random random = new Random();

		void LoadTables()
		{
			tankTable = data.Rows<TankTable.Item>("Tank");
			partTable = data.Rows<ReinforcePartTable.Item>("ReinforcePart");
			priceTable = data.Rows<ReinforcePriceTable.Item>("ReinforcePrice");
			achieveTable = data.Rows<AchieveTable.Item>("Achieve");
			cardTable = data.Rows<CardTable.Item>("Card");
			statusTable = data.Rows<StatusTable.Item>("Status");
			shopTable = data.Rows<ShopResourceTable.Item>("ShopResource");
			dailyTable = data.Rows<DailyRewardTable.Item>("DailyReward");
			cardDraws = data.Rows<CardDrawRow>("CardDraw");
			packages = data.Rows<PackageRow>("Package");
			video = data.Row<RewardVideoRow>("RewardVideo");
		}

		void StartFactory()
		{
			stub.RequestTankPurchase = OnRequestTankPurchase;
			stub.RequestTankRepair = OnRequestTankRepair;
			stub.RequestTankReinforce = OnRequestTankReinforce;
			stub.CreateCard = OnCreateCard;
			stub.RequestTankCrewChange = OnRequestTankCrewChange;
			stub.RequestSellCard = OnRequestSellCard;
			stub.RequestBuyShopResource = OnRequestBuyShopResource;
			stub.RequestPurchaseVerification = OnRequestPurchaseVerification;
			stub.RequestBuyPackage = OnRequestBuyPackage;
			stub.RequestBillingDebug = OnRequestBillingDebug;
			stub.ReqeustCompleteRewardVideo = OnReqeustCompleteRewardVideo;
		}

		// The clock of lastOilTime: Unix milliseconds.
		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		Account Player(HostID remote)
		{
			sessions.TryGetValue(remote, out Account a);
			return a;
		}

		static Defined.TankInfo Tank(Account a, int type)
		{
			return a.data.tanks.Find(t => t.type == type);
		}

		// A new tank: full durability, every part at level 1.
		Defined.TankInfo AddTank(Account a, int type)
		{
			Defined.TankInfo t = new Defined.TankInfo { type = type, durability = 100 };
			foreach (ReinforcePartTable.Item p in partTable)
				t.reinforces.Add(new Defined.TankReinforce { index = p.index, level = 1 });
			a.data.tanks.Add(t);
			return t;
		}

		// Takes gold and gems when the account has both, and sends the changed amounts.
		bool Pay(HostID to, Account a, int gold, int gem)
		{
			if (a.data.gold < gold || a.data.cash < gem)
				return false;
			a.data.gold -= gold;
			a.data.cash -= gem;
			if (gold != 0)
				SendInt(to, S2C.Common.UpdateGold, a.data.gold);
			if (gem != 0)
				SendInt(to, S2C.Common.UpdateCash, a.data.cash);
			return true;
		}

		// Adds one resource (named as the daily rewards name them) and, with to set, sends its new amount.
		void Give(HostID? to, Account a, Defined.DailyReward type, int value)
		{
			Defined.ServerData d = a.data;
			switch (type) {
			case Defined.DailyReward.DR_OIL: d.oil = (short)(d.oil + value); break;
			case Defined.DailyReward.DR_GOLD: d.gold += value; break;
			case Defined.DailyReward.DR_GEM: d.cash += value; break;
			default: Metal(d.metal, (Defined.Metal)Enum.Parse(typeof(Defined.Metal), type.ToString().Substring(3))) += value; break;
			}
			if (to == null)
				return;
			if (type == Defined.DailyReward.DR_OIL)
				SendOil(to.Value, a);
			else if (type == Defined.DailyReward.DR_GOLD)
				SendInt(to.Value, S2C.Common.UpdateGold, d.gold);
			else if (type == Defined.DailyReward.DR_GEM)
				SendInt(to.Value, S2C.Common.UpdateCash, d.cash);
			else
				SendMetal(to.Value, a);
		}

		static ref int Metal(Defined.MetalInfo m, Defined.Metal kind)
		{
			switch (kind) {
			case Defined.Metal.COPPER: return ref m.copper;
			case Defined.Metal.IRON: return ref m.iron;
			case Defined.Metal.ALUMINIUM: return ref m.aluminium;
			default: return ref m.titanium;
			}
		}

		static int MetalHeld(Defined.MetalInfo m, Defined.Metal kind)
		{
			return kind == Defined.Metal.NONE ? int.MaxValue : Metal(m, kind);
		}

		void SendInt(HostID to, RmiID id, int value)
		{
			Message m = StructWriter.Begin(id);
			m.Write(value);
			Send(to, m);
		}

		void SendOil(HostID to, Account a)
		{
			Message m = StructWriter.Begin(S2C.Common.UpdateOil);
			m.Write(a.data.oil);
			m.Write(a.data.lastOilTime);
			m.Write(a.data.oilMax);
			Send(to, m);
		}

		void SendMetal(HostID to, Account a)
		{
			Message m = StructWriter.Begin(S2C.Common.UpdateMetal);
			StructWriter.Write(m, a.data.metal);
			Send(to, m);
		}

		void SendTank(HostID to, Defined.TankInfo t, int type)
		{
			Message m = StructWriter.Begin(S2C.Common.UpdateTankCommand);
			StructWriter.Write(m, t);
			m.Write(type);
			Send(to, m);
		}

		Message PremiumMessage(Account a)
		{
			Message m = StructWriter.Begin(S2C.Common.UpdatePremiumService);
			StructWriter.Write(m, a.premium);
			return m;
		}

		// Stamps today's premium day and gives its gems, once a day while days are left.
		bool PremiumDue(Account a)
		{
			if (a.premium.date <= 0 || a.lastPremium == DateTime.Today)
				return false;
			a.lastPremium = DateTime.Today;
			a.premium.date--;
			int day = PREMIUM_ROUND - a.premium.date % PREMIUM_ROUND;
			if (day == 1)
				a.premium.days.Clear();
			a.premium.days.Add((byte)day);
			a.data.cash += a.premium.addCash;
			return true;
		}

		// One oil for each oilAddSec since lastOilTime, up to oilMax; true when oil was added.
		static bool Refill(Defined.ServerData d)
		{
			long now = Now(), step = d.oilAddSec * 1000L, n = 0;
			if (d.oil < d.oilMax && step > 0) {
				n = Math.Min((now - d.lastOilTime) / step, d.oilMax - d.oil);
				d.oil = (short)(d.oil + n);
				d.lastOilTime += n * step;
			}
			if (d.oil >= d.oilMax)
				d.lastOilTime = now;
			return n > 0;
		}

		// Each second: the logged-in players' refills that fell due, sent.
		void RefillTick()
		{
			foreach (KeyValuePair<HostID, Account> s in sessions) {
				if (Refill(s.Value.data))
					SendOil(s.Key, s.Value);
			}
			After(1, RefillTick);
		}

		// At login, before UserInfo: oil refilled since lastOilTime, today's daily reward and premium gems.
		// Returns what follows UserInfo: DailyReward and UpdatePremiumService when given.
		List<Message> LoginDue(Account a)
		{
			List<Message> after = new List<Message>();
			Refill(a.data);
			if (a.lastDaily != DateTime.Today && dailyTable.Count > 0) {
				a.lastDaily = DateTime.Today;
				a.dailyDate = a.dailyDate % dailyTable.Count + 1;
				DailyRewardTable.Item r = dailyTable.Find(i => i.date == a.dailyDate);
				if (r != null)
					Give(null, a, r.type, r.value);
				Message m = StructWriter.Begin(S2C.Common.DailyReward);
				m.Write(a.dailyDate);
				after.Add(m);
			}
			if (PremiumDue(a))
				after.Add(PremiumMessage(a));
			RefreshFriends(a);
			return after;
		}

		// Completes the achievements whose counter reached their value; an AR_TANK achievement gives its tank, an AR_GOLD one its gold.
		internal void CheckAchieves(HostID to, Account a)
		{
			foreach (AchieveTable.Item i in achieveTable) {
				if (a.data.achieves.Contains(i.index) || Counter(a, i) < i.value)
					continue;
				a.data.achieves.Add(i.index);
				if (i.rewardType == Defined.AchieveRewardType.AR_TANK && Tank(a, int.Parse(i.rewardValue)) == null)
					SendTank(to, AddTank(a, int.Parse(i.rewardValue)), TANK_PURCHASE);
				if (i.rewardType == Defined.AchieveRewardType.AR_GOLD)
					Give(to, a, Defined.DailyReward.DR_GOLD, int.Parse(i.rewardValue));
				SendInt(to, S2C.Common.AchieveComplete, i.index);
			}
		}

		// The counters FactoryUICommand.UpdateAchieveListItem shows; -1 for the categories with none.
		static int Counter(Account a, AchieveTable.Item i)
		{
			Defined.AchieveData d = a.data.achieveData;
			switch (i.category) {
			case Defined.AchieveCategory.KILL_RANK: return (int)typeof(Defined.AchieveData).GetField("killCnt_" + i.target).GetValue(d);
			case Defined.AchieveCategory.KILL_TOTAL: return d.totalKill;
			case Defined.AchieveCategory.TIME_PLAY: return d.battleTimeMiniute;
			case Defined.AchieveCategory.COUNT_DAY: return d.playDate;
			case Defined.AchieveCategory.COUNT_ENCHANT: return d.reinforceCnt;
			case Defined.AchieveCategory.COUNT_CARD: return d.crewCnt;
			case Defined.AchieveCategory.COUNT_BATTLE: return a.battles;
			case Defined.AchieveCategory.KILL_COUNT_RAID: return d.killCntRaid;
			case Defined.AchieveCategory.KILL_POINT_RAID: return d.killPointRaid;
			case Defined.AchieveCategory.KILL_TARGET_RAID:
			case Defined.AchieveCategory.GET_EVENT_ITEM:
				a.data.recodes.TryGetValue(int.Parse(i.target), out int n);
				return n;
			default: return -1;
			}
		}

		// Gold for a NONE tank, gems for a GEM tank; MONSTER tanks are not sold.
		bool OnRequestTankPurchase(HostID remote, RmiContext rmiContext, int type)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			TankTable.Item item = tankTable.Find(i => i.index == type);
			bool gem = item != null && item.buyType == Defined.TankBuyType.GEM;
			if (item == null || item.buyType == Defined.TankBuyType.MONSTER || Tank(a, type) != null
				|| !Pay(remote, a, gem ? 0 : item.price, gem ? item.price : 0)) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelTankCommand));
				return true;
			}
			SendTank(remote, AddTank(a, type), TANK_PURCHASE);
			return true;
		}

		// Normal and quick repair: gold as TankTable.GetRepairPrice counts it (price times the missing durability in %).
		bool OnRequestTankRepair(HostID remote, RmiContext rmiContext, int type)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Defined.TankInfo t = Tank(a, type);
			TankTable.Item item = tankTable.Find(i => i.index == type);
			if (t == null || item == null || !Pay(remote, a, item.price * (100 - Math.Clamp(t.durability, 0, 100)) / 100, 0)) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelTankCommand));
				return true;
			}
			t.durability = 100;
			SendTank(remote, t, TANK_REPAIR);
			return true;
		}

		// Raises a part one level for the reinforce price of the tank's rank and the part's level:
		// gems, or gold and metals. It succeeds at the row's chance (%), or as GAME_REINFORCE_FAIL forces (1 fails, 0 succeeds);
		// a failure is paid too and leaves the level.
		bool OnRequestTankReinforce(HostID remote, RmiContext rmiContext, int tankType, int partType, bool isGem)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Defined.TankInfo t = Tank(a, tankType);
			TankTable.Item item = tankTable.Find(i => i.index == tankType);
			Defined.TankReinforce r = t?.reinforces.Find(x => x.index == partType);
			ReinforcePriceTable.Item p = r == null || item == null || r.level >= item.maxLevel ? null
				: priceTable.Find(i => i.rank == item.rank && i.level == r.level);
			Defined.MetalInfo metal = a.data.metal;
			if (p == null || (!isGem && (MetalHeld(metal, p.metal1) < p.metalValue1 || MetalHeld(metal, p.metal2) < p.metalValue2))
				|| !Pay(remote, a, isGem ? 0 : p.gold, isGem ? p.gem : 0)) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelTankCommand));
				return true;
			}
			if (!isGem) {
				if (p.metal1 != Defined.Metal.NONE)
					Metal(metal, p.metal1) -= p.metalValue1;
				if (p.metal2 != Defined.Metal.NONE)
					Metal(metal, p.metal2) -= p.metalValue2;
				SendMetal(remote, a);
			}
			a.data.achieveData.reinforceCnt++;
			string force = Environment.GetEnvironmentVariable("GAME_REINFORCE_FAIL");
			if (force == "1" || (force != "0" && random.Next(100) >= p.chance)) {
				Send(remote, StructWriter.Begin(S2C.Common.FailedTankPartReinforce));
			} else {
				r.level++;
				SendTank(remote, t, TANK_REINFORCE);
			}
			CheckAchieves(remote, a);
			return true;
		}

		// type 1 = gold, 2 = gem ([CardDraw]): a random card of the card table with rank + 1 different enchants.
		bool OnCreateCard(HostID remote, RmiContext rmiContext, int type)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			CardDrawRow draw = cardDraws.Find(r => r.type == type);
			if (draw == null || cardTable.Count == 0 || !Pay(remote, a, draw.gold, draw.gem)) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelCreateCard));
				return true;
			}
			Defined.CardInfo card = NewCard(cardTable[random.Next(cardTable.Count)].index, draw);
			a.data.cards.Add(card);
			a.data.achieveData.crewCnt++;
			Message m = StructWriter.Begin(S2C.Common.CreateCard);
			StructWriter.Write(m, card);
			Send(remote, m);
			CheckAchieves(remote, a);
			return true;
		}

		Defined.CardInfo NewCard(int type, CardDrawRow draw)
		{
			Defined.CardInfo card = new Defined.CardInfo { guid = System.Guid.NewGuid(), type = type, rank = draw.rank, bg = draw.rank };
			foreach (StatusTable.Item s in statusTable.OrderBy(s => random.Next()).Take(draw.rank + 1))
				card.enchants.Add(new Defined.CardEnchant { type = s.index, value = draw.enchant });
			return card;
		}

		// Guid.Empty takes the crew out; a card boards one tank at a time.
		bool OnRequestTankCrewChange(HostID remote, RmiContext rmiContext, System.Guid crewID, int tankType)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Defined.TankInfo t = Tank(a, tankType);
			if (t == null || (crewID != System.Guid.Empty && !a.data.cards.Exists(c => c.guid == crewID))) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelTankCrewChange));
				return true;
			}
			if (crewID != System.Guid.Empty)
				a.data.tanks.ForEach(x => { if (x.crewID == crewID) x.crewID = System.Guid.Empty; });
			t.crewID = crewID;
			Message m = StructWriter.Begin(S2C.Common.UpdateTankCrewChange);
			m.Write(tankType);
			m.Write(crewID);
			Send(remote, m);
			return true;
		}

		// Sells for the sell gold of the card's rank ([CardDraw]); a boarded card leaves its tank.
		bool OnRequestSellCard(HostID remote, RmiContext rmiContext, System.Guid cID)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Defined.CardInfo card = a.data.cards.Find(c => c.guid == cID);
			if (card == null) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelSellCard));
				return true;
			}
			a.data.cards.Remove(card);
			a.data.tanks.ForEach(x => { if (x.crewID == cID) x.crewID = System.Guid.Empty; });
			CardDrawRow draw = cardDraws.Find(r => r.rank == card.rank);
			Give(remote, a, Defined.DailyReward.DR_GOLD, draw != null ? draw.sell : 0);
			Send(remote, StructWriter.Begin(S2C.Common.SuccessSellCard));
			return true;
		}

		static Defined.DailyReward Resource(Defined.ShopResourcePage page)
		{
			return page == Defined.ShopResourcePage.GEM ? Defined.DailyReward.DR_GEM : (Defined.DailyReward)Enum.Parse(typeof(Defined.DailyReward), "DR_" + page);
		}

		// Without an order id: a GOLD/OIL/metal row bought for its price in gems.
		// With one: a paid gem pack (130000 + billing product 0-4 + 1, the GEM row whose index ends in that digit), once per verified order.
		bool OnRequestBuyShopResource(HostID remote, RmiContext rmiContext, int shopIndex, string orderId)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			ShopResourceTable.Item item;
			bool ok;
			if (string.IsNullOrEmpty(orderId)) {
				item = shopTable.Find(i => i.index == shopIndex && i.page != Defined.ShopResourcePage.PACKAGE && i.page != Defined.ShopResourcePage.GEM);
				ok = item != null && Pay(remote, a, 0, (int)item.price);
			} else {
				item = shopTable.Find(i => i.page == Defined.ShopResourcePage.GEM && i.index % 10 == shopIndex % 10);
				ok = item != null && a.orders.Remove(orderId);
			}
			if (!ok) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelBuyShopResource));
				return true;
			}
			Give(remote, a, Resource(item.page), item.value);
			SendInt(remote, S2C.Common.UpdateBuyShopResource, shopIndex);
			return true;
		}

		// Refused unless trustPurchases; then verified when the signature and the purchase data's orderId are there; the order is then redeemed
		// by the RequestBuyShopResource or RequestBuyPackage that the client sends after consuming it.
		bool OnRequestPurchaseVerification(HostID remote, RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Match order = Regex.Match(purchaseData ?? "", "\"orderId\"\\s*:\\s*\"([^\"]+)\"");
			bool ok = trustPurchases && order.Success && !string.IsNullOrEmpty(signature);
			if (ok)
				a.orders.Add(order.Groups[1].Value);
			SendInt(remote, S2C.Common.ResultVerify, ok ? RESULT_OK : RESULT_REFUSED);
			return true;
		}

		// A paid package ([Package]) for a verified order, once per product (the premium service may be bought again).
		bool OnRequestBuyPackage(HostID remote, RmiContext rmiContext, int productIndex, string orderId)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			PackageRow p = packages.Find(r => r.product == productIndex);
			Defined.ServerData d = a.data;
			if (p == null || d.productBuys.Contains(productIndex) || !a.orders.Remove(orderId ?? "")) {
				Send(remote, StructWriter.Begin(S2C.Common.CancelBuyStarterKit));
				return true;
			}
			d.gold += p.gold;
			d.cash += p.cash;
			d.oil += p.oil;
			d.oilMax += p.oilMax;
			a.premium.date += p.premiumDays;
			if (p.premiumDays > 0)
				PremiumDue(a);
			SendInt(remote, S2C.Common.UpdateGold, d.gold);
			SendInt(remote, S2C.Common.UpdateCash, d.cash);
			SendOil(remote, a);
			if (p.tank > 0 && Tank(a, p.tank) == null)
				SendTank(remote, AddTank(a, p.tank), TANK_PURCHASE);
			if (p.premiumDays > 0) {
				Send(remote, PremiumMessage(a));
				return true;
			}
			d.productBuys.Add(productIndex);
			if (productIndex == Shared.PACKAGE_STARTER_KIT) {
				d.isBuyStarterKit = true;
				Message m = StructWriter.Begin(S2C.Common.SuccessBuyStarterKit);
				m.Write(d.oilMax);
				Send(remote, m);
			} else {
				d.isBuy10OilMax |= productIndex == Shared.PACKAGE_OIL_MAX_10;
				SendInt(remote, S2C.Common.UpdateProductBuys, productIndex);
			}
			return true;
		}

		// The client's billing trace: taken and kept nowhere.
		bool OnRequestBillingDebug(HostID remote, RmiContext rmiContext, string fileName, string functionName, string functionLocation, string time, string data)
		{
			return true;
		}

		// The [RewardVideo] reward, at most once in its minutes (the client also waits five minutes between videos).
		bool OnReqeustCompleteRewardVideo(HostID remote, RmiContext rmiContext)
		{
			Account a = Player(remote);
			if (a == null || DateTime.Now - a.lastVideo < TimeSpan.FromMinutes(video.minutes))
				return true;
			a.lastVideo = DateTime.Now;
			Give(remote, a, video.type, video.value);
			return true;
		}
	}
}

// In the factory: the shop's categories, buying with gems, purchases through billing (unpaid and, set here, paid), the reward video.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime31;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ShopTests : Game
	{
		/// <summary>
		/// Read through the singleton on each use, so every assert sees the client's values at that
		/// moment.
		/// </summary>
		static ServerData Data { get { return ServerData.instance; } }

		static void Answer()
		{
			// The condition never holds, so only the half-second limit ends the frames, leaving
			// time for the server's reply.
			Until(() => false, 0.5f);
		}

		// The shown items of the open category, by product index: "value price" or "package-sprite price".
		List<string> Items()
		{
			// Walks six rows of two cells; a row or cell that is not active is skipped, so only
			// shown products are listed.
			List<string> r = new List<string>();
			for (int j = 0; j < 6; j++)
				for (int k = 0; k < 2; k++) {
					string it = "FactoryUICommand.shopItems." + j + ".items." + k + ".";
					if (Show("FactoryUICommand.shopItems." + j + ".gameObject.activeSelf") != "true" || Show(it + "widget.gameObject.activeSelf") != "true")
						continue;
					// A package shows its sprite name and any other product its value label, e.g.
					// "4 in_package_e100 $ 19.99" against "11 x100 $ 0.99".
					string look = Show(it + "package.gameObject.activeSelf") == "true" ? Show(it + "package.spriteName") : Show(it + "value.text");
					r.Add(Show(it + "productIndex") + " " + look + " " + Show(it + "price.text"));
				}
			// Sorted by the number before the first space, so 10 follows 9 instead of 1; the space
			// inside the price does not matter.
			r.Sort((a, b) => int.Parse(a.Split(' ')[0]).CompareTo(int.Parse(b.Split(' ')[0])));
			return r;
		}

		void Category(int toggle)
		{
			// Setting a category toggle on switches the list; 0 holds products 1 to 10 and 1 to 4
			// the others, as the categories test asserts.
			Do("set FactoryUICommand.ui.shop.toggles." + toggle + ".toggle.value true");
		}

		// A product's button; a package opens its window, whose buy button goes to billing.
		void Buy(int product)
		{
			Do("call FactoryUICommand.RequestShopResourceCommandIndex " + product);
			// Only packages open a window, which is given a tenth of a second to appear before its
			// Buy is called.
			if (Show("FactoryUICommand.cShopToggleCategory") == "PACKAGE") {
				Until(() => false, 0.1f);
				Do("call UIInterfaceFactoryPackage.Buy");
			}
			Until(() => false, 1);
		}

		// The store's answers: null (not paid) records the product; paid gives an order of its own.
		List<string> asked = new List<string>();

		void Store(bool paid)
		{
			// Every product asked of the store is recorded; the order number is the count so far,
			// so paid purchases get GPA.1, GPA.2 and so on, repeated in originalJson.
			GoogleIAB.purchaseHook = sku => {
				asked.Add(sku);
				string order = "GPA." + asked.Count;
				return paid ? new GooglePurchase { productId = sku, orderId = order, originalJson = "{\"orderId\":\"" + order + "\"}", signature = "sig" } : null;
			};
		}

		[Fact]
		public void CategoriesListTheirItemsWithPrices()
		{
			ToFactory();
			Do("call FactoryUICommand.OpenShopResource");
			Assert.Equal(new[] { "1 in_startkit $ 4.99", "2 in_oil10 $ 2.99", "3 in_30day $ 9.99", "4 in_package_e100 $ 19.99", "5 in_package_tiger007 $ 19.99",
				"6 in_package_type5 $ 19.99", "7 in_package_leopard $ 19.99", "8 in_package_m4a3e8_korea $ 19.99", "9 in_package_t26e4 $ 19.99", "10 in_package_t34us $ 19.99" }, Items());
			Category(1);
			Assert.Equal(new[] { "11 x100 $ 0.99", "12 x550 $ 4.99", "13 x1200 $ 9.99", "14 x2500 $ 19.99", "15 x6500 $ 49.99" }, Items());
			Assert.Equal("Prices include tax.", Show("FactoryUICommand.ui.shop.notice.text"));
			Category(2);
			Assert.Equal(new[] { "21 x1000 10", "22 x5500 50" }, Items());
			Assert.Equal("", Show("FactoryUICommand.ui.shop.notice.text"));
			Category(3);
			Assert.Equal(new[] { "31 x5 10", "32 x20 35" }, Items());
			Category(4);
			Assert.Equal(new[] { "41 x100 10", "51 x100 15", "61 x50 20", "71 x20 30" }, Items());
			Do("call FactoryUICommand.QuitShopResource");
			Assert.Equal("false", Show("FactoryUICommand.ui.shop.gameObject.activeSelf"));
		}

		[Fact]
		public void ResourcesBoughtWithGemsUntilTooFew()
		{
			ToFactory();
			int gems = Data.cash, gold = Data.gold, oil = Data.oil, iron = Data.metal.iron;
			Do("call FactoryUICommand.OpenShopResource");
			Category(2);
			Buy(21);
			Assert.Equal("Buy this item?", Show("AlertYesNo.message.text"));
			Do("call AlertYesNo.OnYes");
			Answer();
			Category(3);
			Buy(31);
			Do("call AlertYesNo.OnYes");
			Answer();
			Category(4);
			Buy(51);
			Do("call AlertYesNo.OnYes");
			Answer();
			// Products 21, 31 and 51 cost 10, 10 and 15 gems, 35 in all, for 1000 gold, 5 oil and
			// 100 iron.
			Assert.Equal((gems - 35, gold + 1000, oil + 5, iron + 100), (Data.cash, Data.gold, Data.oil, Data.metal.iron));
			Assert.Equal((gems - 35).ToString(), Show("FactoryUICommand.ui.main.jem.label.text"));

			// 20 gems left: the 50-gem gold is refused here, without asking the server.
			Assert.Equal(20, Data.cash);
			Category(2);
			Buy(22);
			Assert.False(AlertYesNo.IsActive());
			Assert.Equal("Not enough gems.", Show("CharacterMessageBox.message.text"));
			Assert.Equal((20, gold + 1000), (Data.cash, Data.gold));
			Assert.Equal(20, StandInServers.GameServer.accounts["test@example.com"].data.cash);
		}

		[Fact]
		public void BillingUnpaidGrantsNothing()
		{
			ToFactory();
			Store(false);
			try {
				GameServer.Account account = StandInServers.GameServer.accounts["test@example.com"];
				// The account's premium date before any purchase; an unpaid premium package must
				// leave it unchanged.
				int premium = account.premium.date;
				int gems = Data.cash, gold = Data.gold, oilMax = Data.oilMax, tanks = Data.tanks.Count;
				Do("call FactoryUICommand.OpenShopResource");
				// Each package goes through its window to billing, and the unpaid hook only
				// records it.
				foreach (int package in new[] { Shared.PACKAGE_STARTER_KIT, Shared.PACKAGE_PREMIUM_SERVICE, Shared.PACKAGE_OIL_MAX_10, Shared.PACKAGE_TANK_T34US })
					Buy(package);
				Category(1);
				Buy(12);
				// LastIndexOf finds the start of the seven-character marker and +7 skips it,
				// leaving the product part of each SKU in the order asked.
				Assert.Equal(new[] { "starterkit", "premium", "oilmax10", "t34", "gem.30" }, asked.Select(s => s.Substring(s.LastIndexOf("taiwan.") + 7)));
				// Typed, with made-up purchase data: the server refuses to verify it, so the order buys nothing.
				Do("call FactoryUICommand.RequestPurchaseVerification {\"orderId\":\"o1\"} s 0");
				Until(() => false, 0.5f);
				Do("call FactoryUICommand.RequestBuyStarterKit o1");
				Until(() => false, 1);
				// One tuple compares all five values, so a single grant anywhere fails the check.
				Assert.Equal((gems, gold, oilMax, tanks, false), (Data.cash, Data.gold, Data.oilMax, Data.tanks.Count, Data.isBuyStarterKit));
				Assert.Equal(premium, account.premium.date);
				Assert.Empty(StandInServers.GameServer.accounts["test@example.com"].orders);
			} finally {
				// The hook is cleared even when an assert fails, so later tests get no made-up
				// store.
				GoogleIAB.purchaseHook = null;
			}
		}

		[Fact]
		public void PaidPurchasesVerifiedConsumedAndGranted()
		{
			ToFactory();
			Store(true);
			// Turned on for this test only and turned off again in the finally block.
			GameServer.trustPurchases = true;
			try {
				int gems = Data.cash, gold = Data.gold, oilMax = Data.oilMax;
				Do("call FactoryUICommand.OpenShopResource");
				Category(1);
				Buy(12);
				Assert.Equal(gems + 550, Data.cash);

				Category(0);
				// Called directly instead of Buy so the window's headline and price can be checked
				// before its buy button.
				Do("call FactoryUICommand.RequestShopResourceCommandIndex " + Shared.PACKAGE_STARTER_KIT);
				Until(() => false, 0.1f);
				Assert.Equal("Starter Kit", Show("UIInterfaceFactoryPackage.headline.text"));
				Assert.Equal("$ 4.99", Show("UIInterfaceFactoryPackage.starterKit.price.text"));
				Do("call UIInterfaceFactoryPackage.Buy");
				Until(() => false, 1);
				Assert.Null(UnityEngine.Object.FindObjectOfType<UIInterfaceFactoryPackage>());
				Buy(Shared.PACKAGE_TANK_T34US);
				Assert.True(Data.isBuyStarterKit);
				// Beyond the 550 gems of product 12, the other amounts are the starter kit's and
				// the T34 package's grants together.
				Assert.Equal((gems + 550 + 300 + 1800, gold + 30000 + 180000, oilMax + 20), (Data.cash, Data.gold, Data.oilMax));
				Assert.NotNull(Data.GetTankInfo(5));
				Assert.NotNull(Data.GetTankInfo(4));
				Assert.Contains(Shared.PACKAGE_TANK_T34US, Data.productBuys);
				// Sold out when shown again, and each order is redeemed once.
				Category(1);
				Category(0);
				Assert.Equal("true", Show("FactoryUICommand.shopItems.0.items.0.soldout.gameObject.activeSelf"));
				Assert.Equal("true", Show("FactoryUICommand.shopItems.3.items.1.soldout.gameObject.activeSelf"));
				// Every order was consumed, none left to redeem again.
				Assert.Empty(StandInServers.GameServer.accounts["test@example.com"].orders);
			} finally {
				GoogleIAB.purchaseHook = null;
				GameServer.trustPurchases = false;
			}
		}

		[Fact]
		public void RewardVideoThenWaitingTime()
		{
			ToFactory();
			int gems = Data.cash;
			// Set before the first request, so the video reports completion; cleared in finally.
			Environment.SetEnvironmentVariable("AD_VIDEO_COMPLETE", "1");
			try {
				Do("call FactoryUICommand.ShowRewardVideo");
				Answer();
				Assert.Equal(gems + 3, Data.cash);
				Until(() => false, 1);
				Do("call FactoryUICommand.ShowRewardVideo");
				Answer();
				// The pattern allows the wait to have run for up to ten seconds, from 5:00 down to
				// 4:50.
				Assert.Matches("^Next video in (5:00|4:5[0-9])$", Show("CharacterMessageBox.message.text"));
				Assert.Equal(gems + 3, Data.cash);
			} finally {
				Environment.SetEnvironmentVariable("AD_VIDEO_COMPLETE", null);
			}
		}
	}
}

// In the factory: crew cards (draw, board and leave, sell), the lab's part reinforcement, the achievements list.
using System;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CrewLabAchieveTests : MatchGame
	{
		const string F = "FactoryUICommand.";

		static string Text(string key)
		{
			return StringTable.instance.GetString(key);
		}

		/// <summary>
		/// Show returns text, so the numbers are parsed; a value that isn't an integer throws and
		/// fails the test.
		/// </summary>
		int Gold { get { return int.Parse(Show("ServerData.instance.gold")); } }
		int Gem { get { return int.Parse(Show("ServerData.instance.cash")); } }
		int Cards { get { return int.Parse(Show(F + "cardInfos.Count")); } }
		bool Busy { get { return Show(F + "isAnimationPlay") == "true"; } }

		/// <summary>
		/// The server-side record of the logged-in account; tests change it directly so that the
		/// server and client disagree, and read it to confirm what the server stored.
		/// </summary>
		GameServer.Account Account { get { return StandInServers.GameServer.accounts["test@example.com"]; } }

		// A button that asks first, then Yes.
		void Confirm(string button)
		{
			Do("call " + F + button);
			// The assertion comes before Yes, so a button that acts without asking fails here and
			// the message names the button.
			Assert.True(AlertYesNo.IsActive(), button + " asked nothing\n" + Log);
			Do("call AlertYesNo.OnYes");
		}

		// Taps a list item's button: cardInfos, partInfos.
		void Tap(string list, int i)
		{
			Do("call " + F + list + "." + i + ".uiListItem.item.OnClick");
		}

		bool Listed(int card)
		{
			return Show(F + "cardInfos." + card + ".uiListItem.gameObject.activeSelf") == "true";
		}

		// The message box's text, closed.
		string Message()
		{
			// The text is read before NextAction, which closes the box.
			Assert.True(Until(() => CharacterMessageBox.IsActive(), 3), Log);
			string m = Show("CharacterMessageBox.message.text");
			Do("call CharacterMessageBox.NextAction");
			return m;
		}

		void DrawCard(bool gem)
		{
			// The count is taken before the draw, and the wait also needs Busy to clear, so the
			// next step never starts during the draw animation.
			int n = Cards;
			Confirm(gem ? "BuyCardByGem" : "BuyCardByGold");
			Assert.True(Until(() => Cards == n + 1 && !Busy), Log);
		}

		[Fact]
		public void CardsDrawnBoardedAndSold()
		{
			ToFactory();
			Do("call FactoryUICommand.SelectMenuCrew");
			Assert.Equal("0 / 99", Show(F + "ui.cardState.cardCount.text"));
			int gold = Gold, gem = Gem;
			DrawCard(false);
			// The first card's achievement gives 300.
			Assert.True(Until(() => Gold == gold - 1000 + 300, 3), Log);
			DrawCard(true);
			Assert.Equal(gem - 30, Gem);
			Assert.Equal("2 / 99", Show(F + "ui.cardState.cardCount.text"));
			Assert.Equal(2, ServerData.instance.cards.Count);
			// Too few gems for another: refused before asking.
			Do("call FactoryUICommand.BuyCardByGem");
			Assert.False(AlertYesNo.IsActive());
			Assert.Equal(Text("notEnough"), Message());
			Assert.Equal(2, Cards);

			// The new card boards the tank and leaves the list; the other takes its seat and it comes back.
			string crew = F + "playerInfos." + Show(F + "selectedTankIndex") + ".info.crewID";
			Guid[] guid = { ServerData.instance.cards[0].guid, ServerData.instance.cards[1].guid };
			Do("call FactoryUICommand.OnClickCurrentCardCommand");
			Assert.True(Until(() => Show(crew) == guid[1].ToString()), Log);
			Assert.False(Listed(1));
			Assert.Equal(Text("alight"), Show(F + "ui.cardState.command.left.label.text"));
			// Selecting the first card and boarding it swaps the seats: card 0 leaves the list and
			// card 1 returns; the third command empties the seat, which the server record
			// confirms.
			Tap("cardInfos", 0);
			Do("call FactoryUICommand.OnClickCurrentCardCommand");
			Assert.True(Until(() => Show(crew) == guid[0].ToString()), Log);
			Assert.True(Listed(1));
			Assert.False(Listed(0));
			Do("call FactoryUICommand.OnClickCurrentCardCommand");
			Assert.True(Until(() => Show(crew) == Guid.Empty.ToString()), Log);
			Assert.True(Listed(0));
			Assert.Equal(Guid.Empty, Account.data.tanks[0].crewID);

			// The first card sold for its price; the other is shown.
			gold = Gold;
			Confirm("OnClickCurrentCardSell");
			Assert.True(Until(() => Cards == 1 && !Busy), Log);
			Assert.Equal(gold + 300, Gold);
			// The remaining card moves to index 0 once the first is sold.
			Assert.Equal(guid[1], ServerData.instance.cards[0].guid);
			Assert.Equal(Text(CardTable.instance.GetItem(ServerData.instance.cards[0].type).type), Show(F + "ui.cardState.cardName.text"));
			Assert.Equal("1 / 99", Show(F + "ui.cardState.cardCount.text"));

			// Back to the buy buttons: no card is shown, so the first tank's command button goes.
			Assert.Equal("true", Show(F + "ui.cardState.command.gameObject.activeSelf"));
			Do("call FactoryUICommand.ShowBuyCardButtons");
			Assert.Equal("false", Show(F + "ui.cardState.command.gameObject.activeSelf"));
		}

		[Fact]
		public void RefusedDrawOrSaleLeavesTheFactoryUsable()
		{
			ToFactory();
			Do("call FactoryUICommand.SelectMenuCrew");
			DrawCard(false);
			// The server holds less than the client shows: the draw is refused.
			Account.data.gold = 0;
			Confirm("BuyCardByGold");
			// Until with a false condition just runs frames for 2 seconds so any reply can arrive;
			// its result is ignored.
			Until(() => false, 2);
			Assert.Equal(1, Cards);
			Assert.Equal("true", Show(F + "ui.cardState.buyCards.0.gameObject.activeSelf"));
			Assert.False(Busy);
			// A card the server no longer has: the sale is refused, the card stays.
			Account.data.cards.Clear();
			Confirm("OnClickCurrentCardSell");
			Until(() => false, 2);
			Assert.Equal(1, Cards);
			Assert.False(Busy);
			// A menu switch that still works shows the refusals left no animation or dialog
			// blocking the UI.
			Do("call FactoryUICommand.SelectMenuTank");
			Assert.Equal("F_MENU_TANK", Show(F + "ui.main.menuType"));
		}

		string Part(int i, string label)
		{
			return Show(F + "partInfos." + i + ".uiListItem." + label + ".text");
		}

		void Reinforce(bool gem)
		{
			Confirm(gem ? "OnClickBuyPartByGem" : "OnClickBuyPartByGold");
			// Both waits must succeed; without waiting for Busy first, the check could pass before
			// the animation had begun.
			Assert.True(Until(() => Busy, 3) && Until(() => !Busy), Log);
		}

		[Fact]
		public void LabReinforcesPartsAndShowsFailure()
		{
			// "0" makes reinforcement succeed and "1" makes it fail; the variable is set to null
			// after use so later tests don't inherit it.
			Environment.SetEnvironmentVariable("GAME_REINFORCE_FAIL", "0");
			ToFactory();
			Do("call FactoryUICommand.SelectMenuLab");
			string[] parts = { "Gun", "Armour", "Engine", "Turret", "Radar", "Radio" };
			for (int i = 0; i < parts.Length; i++) {
				Assert.Equal(parts[i], Part(i, "name"));
				Assert.Equal("1", Part(i, "level"));
			}
			// Level-1 prices: 100 gold, 10 of the first metal, 2 gems; after one upgrade the gold
			// price reads 200.
			Assert.Equal("100", Show(F + "ui.labState.goldBtn.gold.text"));
			Assert.Equal("10", Show(F + "ui.labState.goldBtn.metal1.text"));
			Assert.Equal("2", Show(F + "ui.labState.gemBtn.gem.text"));

			int gold = Gold, copper = ServerData.instance.metal.copper;
			Reinforce(false);
			Assert.Equal(Text("reinforceSuccess"), Message());
			Assert.Equal("2", Part(0, "level"));
			Assert.Equal(2, Account.data.tanks[0].reinforces[0].level);
			Assert.Equal(gold - 100, Gold);
			Assert.Equal(copper - 10, ServerData.instance.metal.copper);
			Assert.Equal("200", Show(F + "ui.labState.goldBtn.gold.text"));

			Tap("partInfos", 1);
			int gem = Gem;
			Reinforce(true);
			Assert.Equal(Text("reinforceSuccess"), Message());
			Assert.Equal("2", Part(1, "level"));
			Assert.Equal(gem - 2, Gem);

			Environment.SetEnvironmentVariable("GAME_REINFORCE_FAIL", "1");
			Reinforce(true);
			Environment.SetEnvironmentVariable("GAME_REINFORCE_FAIL", null);
			Assert.Equal(Text("reinforceFail"), Message());
			Assert.Equal("2", Part(1, "level"));
			Assert.Equal(2, Account.data.tanks[0].reinforces[1].level);
			// The failed gem attempt at level 2 still cost 4 gems (6 minus the earlier 2) and left
			// the level at 2.
			Assert.Equal(gem - 6, Gem);

			// The gem hours (0, 6, 12 and 18 o'clock) are looked at again each minute the lab stays open.
			bool gemHour = DateTime.Now.Hour % 6 == 0;
			Do("set FactoryUICommand.isValidGemUpgrade " + !gemHour);
			Until(() => false, 61);
			Tap("partInfos", 2);
			Assert.Equal(gemHour ? "false" : "true", Show(F + "ui.labState.nextTime.widget.gameObject.activeSelf"));
		}

		bool Shown(int a)
		{
			return Show(F + "achieveInfos." + a + ".uiListItem.gameObject.activeSelf") == "true";
		}

		string Achieve(int a, string label)
		{
			return Show(F + "achieveInfos." + a + ".uiListItem." + label + ".text");
		}

		// The rows shown under each filter, in turn: total, clear, unclear, total again.
		void Filters(string total, string clear, string unclear)
		{
			// Each string marks the first five rows, x for shown and - for hidden; ending on total
			// again checks that the filter wraps after unclear.
			string[][] shown = { new[] { "total", total }, new[] { "clear", clear }, new[] { "unclear", unclear }, new[] { "total", total } };
			for (int i = 0; i < shown.Length; i++) {
				// The first pass checks the initial filter without clicking.
				if (i > 0)
					Do("call FactoryUICommand.OnClickChangeAchieveShowState");
				Assert.Equal(Text("achieveBtn_" + shown[i][0]), Show(F + "ui.achieveState.sortButton.label.text"));
				string rows = "";
				for (int a = 0; a < 5; a++)
					rows += Shown(a) ? "x" : "-";
				Assert.Equal(shown[i][1], rows);
			}
		}

		[Fact]
		public void AchievementsShowProgressFilterAndCompletion()
		{
			ToFactory();
			Do("call FactoryUICommand.SelectMenuAchieve");
			Assert.Equal("0 / 10", Achieve(0, "progressLabel"));
			Assert.Equal("0 / 1", Achieve(3, "progressLabel"));
			Assert.Equal("0 / 2", Achieve(4, "progressLabel"));
			// The second of a set shows once the first is done.
			Filters("xx-xx", "-----", "xxxxx");

			// Drawing a crew card completes the card achievement, which pays its gold.
			Assert.Equal("coin_gp", Show(F + "achieveInfos.3.uiListItem.rewardImage.spriteName"));
			int gold = Gold;
			Do("call FactoryUICommand.SelectMenuCrew");
			DrawCard(false);
			Assert.True(Until(() => Gold == gold - 1000 + 300, 3), Log);
			Do("call FactoryUICommand.SelectMenuAchieve");
			Assert.Equal("1 / 1", Achieve(3, "progressLabel"));
			Assert.Equal("true", Show(F + "achieveInfos.3.uiListItem.compleateLabel.gameObject.activeSelf"));
			Assert.Equal("false", Show(F + "achieveInfos.0.uiListItem.compleateLabel.gameObject.activeSelf"));
			Assert.Equal("300", Achieve(3, "rewardValue"));
			// The card achievement, row 3, moves from unclear to clear.
			Filters("xx-xx", "---x-", "xxx-x");
		}

		[Fact]
		public void FiveBattlesCompleteTheBattleAchievement()
		{
			// A 0.5-second match limit makes each of the five matches end and reach the result
			// screen quickly.
			Waits("0.5");
			ToFactory();
			Do("call FactoryUICommand.CreateTeam4");
			Assert.True(Run(() => Server.instance.IsRoom()), Log);
			int gold = 0;
			for (int i = 0; i < 5; i++) {
				// Read before every match, so after the loop it holds the gold from before the
				// fifth.
				gold = Gold;
				Do("call FactoryUICommand.RequestToggleReady");
				Play("desert");
				Assert.True(Run(() => Show("GameMode.ui.result.gameObject.activeSelf") == "true", 30), Log);
				// Leaving returns to the factory room, so the next ready starts the next match
				// without creating a room again.
				Do("call GameMode.LeaveGame");
				Assert.True(Run(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			}
			// The fifth pays the achievement's 1000 gold beside the match's.
			Defined.ResultInfo r = Server.instance.resultInfo;
			// Example: 4000 before the fifth match, with golds of 10, 20 and 30, gives an expected
			// label of 5060.
			Assert.True(Run(() => Show(F + "ui.main.gp.label.text") == (gold + r.golds[0] + r.golds[1] + r.golds[2] + 1000).ToString(), 5), Log);
			Do("call FactoryUICommand.SelectMenuAchieve");
			Assert.Equal("true", Show(F + "achieveInfos.1.uiListItem.compleateLabel.gameObject.activeSelf"));
		}
	}
}

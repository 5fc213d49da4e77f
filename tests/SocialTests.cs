// In the factory's social menu: ranking pages and my rank; friends added, refused, gifted, deleted; the mailbox.
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SocialTests : Game
	{
		const string Ranking = "FactoryUICommand.ui.social.ranking.";
		const string Friends = "FactoryUICommand.ui.social.friends.items.";
		const string Mailbox = "FactoryUICommand.ui.social.mailbox.";

		// rank, name, score and card sprite of a slot.
		string Row(string slot)
		{
			// Fields without a dot get ".text" and picture.spriteName is used as is; joined with
			// spaces, an empty sprite leaves a trailing space, as in "10 Rookie 300 ".
			return string.Join(" ", new[] { "rank", "name", "score", "picture.spriteName" }.Select(f => Show(slot + "." + f + (f.Contains('.') ? "" : ".text"))));
		}

		// Frames enough for the game server's answer.
		static void Answer()
		{
			// The condition never holds, so only the half-second limit ends the frames.
			Until(() => false, 0.5f);
		}

		void Tab(int tab)
		{
			// Tab 1 shows the friends and tab 2 the mailbox; the wait lets their lists load.
			Do("set FactoryUICommand.ui.social.menuTabs." + tab + ".value true");
			Answer();
		}

		void Yes()
		{
			// Checked first, so a missing dialog fails here rather than at a later assert.
			Assert.True(AlertYesNo.IsActive());
			Do("call AlertYesNo.OnYes");
			Answer();
		}

		/// <summary>
		/// Looks the account up by its login address in the server's account data.
		/// </summary>
		GameServer.Account Account(string id)
		{
			return StandInServers.GameServer.accounts[id];
		}

		[Fact]
		public void RankingPagesAndMyRank()
		{
			ToFactory();
			Do("call FactoryUICommand.SelectMenuSocial");
			Answer();
			// A page holds rows items.0 to items.9; the user's own rank is in the separate me row.
			Assert.Equal("1 Ace 9800 mini_card_commander_m_1", Row(Ranking + "items.0"));
			Assert.Equal("8 Hunter 2100 mini_card_gunner_f_1", Row(Ranking + "items.7"));
			Assert.Equal("10 Rookie 300 ", Row(Ranking + "items.9"));
			Assert.Equal("9 Tester 1200 ", Row(Ranking + "me"));

			// The next page starts at rank 11.
			Do("call FactoryUICommand.OnBtnRightSocial");
			Answer();
			Assert.Equal("11 NoPass 0 ", Row(Ranking + "items.0"));
			// Both labels of the unused row are empty, so the joined text is one space.
			Assert.Equal(" ", Show(Ranking + "items.1.name.text") + " " + Show(Ranking + "items.1.rank.text"));
			// A short page is the last: the next goes back to the first, and there is none before the first.
			Do("call FactoryUICommand.OnBtnRightSocial");
			Answer();
			Assert.Equal("Ace", Show(Ranking + "items.0.name.text"));
			Do("call FactoryUICommand.OnBtnLeftSocial");
			Answer();
			Assert.Equal("Ace", Show(Ranking + "items.0.name.text"));
			Do("call FactoryUICommand.OnBtnRightSocial");
			Answer();
			Do("call FactoryUICommand.OnBtnLeftSocial");
			Answer();
			Assert.Equal("Ace", Show(Ranking + "items.0.name.text"));
		}

		[Fact]
		public void FriendAddedGiftedDeletedUnknownRefused()
		{
			ToFactory();
			Do("call FactoryUICommand.SelectMenuSocial");
			Answer();
			Do("call " + Ranking + "items.1.OnAddFriend");
			Assert.Equal("Add Bolt as a friend?", Show("AlertYesNo.message.text"));
			Yes();
			Do("call " + Ranking + "items.3.OnAddFriend");
			Yes();
			// A nickname no account has: refused, nothing added.
			Do("set " + Ranking + "items.2.name.text Nobody");
			Do("call " + Ranking + "items.2.OnAddFriend");
			Yes();
			// Only the two real nicknames were added, in the order asked.
			Assert.Equal(new[] { "Bolt", "Dozer" }, Account("test@example.com").data.friends.Select(f => f.nickname));

			Tab(1);
			Assert.Equal("2 Bolt 8700 mini_card_gunner_f_1", Row(Friends + "0"));
			Assert.Equal("Dozer", Show(Friends + "1.name.text"));
			Assert.Equal("Gift", Show(Friends + "0.giftFriendLabel.text"));
			Do("call " + Friends + "0.OnGiftFriend");
			Answer();
			// After one gift the button is disabled.
			Assert.Equal("false", Show(Friends + "0.giftFriend.isEnabled"));

			// Dozer deleted: Bolt is listed again, its countdown never at ":60".
			Do("call " + Friends + "1.OnRemoveFriend");
			Assert.Equal("Remove Dozer from your friends?", Show("AlertYesNo.message.text"));
			Yes();
			// Polled rather than a fixed wait, since the list is rebuilt after the removal.
			Assert.True(Until(() => Show(Friends + "0.name.text") == "Bolt"), Log);
			Assert.Equal("", Show(Friends + "1.name.text"));
			Assert.DoesNotContain(":60", Show(Friends + "0.giftFriendLabel.text"));
			Assert.Equal(new[] { "Bolt" }, Account("test@example.com").data.friends.Select(f => f.nickname));

			// Bolt logs in on the same servers: the friend request and the gift wait in the mailbox.
			Do("call FactoryUICommand.OptionLogout");
			Yes();
			Assert.True(Until(() => Application.loadedLevelName == "title"), Log);
			// A second of frames on the title scene before the next login.
			Until(() => false, 1);
			ToFactory("bolt@example.com", "pass1234", false);
			Do("call FactoryUICommand.SelectMenuSocial");
			Tab(2);
			Assert.Equal("2", Show(Mailbox + "countPage.text"));
			Assert.Equal("Tester Tester", Show(Mailbox + "items.0.type.text") + " " + Show(Mailbox + "items.1.type.text"));
			Assert.Equal("Add Tester as a friend? Gift", Show(Mailbox + "items.0.message.text") + " " + Show(Mailbox + "items.1.message.text"));
			Assert.Equal("100", Show(Mailbox + "items.1.value.text"));
		}

		[Fact]
		public void MailboxItemsTakenAndFriendRequestAccepted()
		{
			ToFactory();
			int gold = ServerData.instance.gold, gems = ServerData.instance.cash;
			Do("call FactoryUICommand.SelectMenuSocial");
			Tab(2);
			// Three mails at the start; each one taken lowers the count, 3 to 2 to 1 to 0.
			Assert.Equal("3", Show(Mailbox + "countPage.text"));
			Assert.Equal("Ace Headquarters Crusher", string.Join(" ", Enumerable.Range(0, 3).Select(i => Show(Mailbox + "items." + i + ".type.text"))));
			Assert.Equal("100 5", Show(Mailbox + "items.0.value.text") + " " + Show(Mailbox + "items.1.value.text"));
			Assert.Equal("coin_gp coin_gem", Show(Mailbox + "items.0.attachItem.spriteName") + " " + Show(Mailbox + "items.1.attachItem.spriteName"));

			Do("call " + Mailbox + "items.0.OnBtnSelectMailItem");
			Answer();
			// The gold mail is gone and its 100 gold added.
			Assert.Equal("2", Show(Mailbox + "countPage.text"));
			Assert.Equal(gold + 100, ServerData.instance.gold);
			Do("call " + Mailbox + "items.0.OnBtnSelectMailItem");
			Answer();
			Assert.Equal(gems + 5, ServerData.instance.cash);
			Assert.Equal("1", Show(Mailbox + "countPage.text"));

			Do("call " + Mailbox + "items.0.OnBtnSelectMailItem");
			// A friend-request mail asks first; accepted, it leaves the mailbox and adds Crusher.
			Assert.Equal("Add Crusher as a friend?", Show("AlertYesNo.message.text"));
			Yes();
			Assert.Equal("0", Show(Mailbox + "countPage.text"));
			// Both the account on the server and the client's count are empty.
			Assert.Empty(Account("test@example.com").mails);
			Assert.Equal(0, ServerData.instance.mailCount);
			Tab(1);
			Assert.Equal("3 Crusher 7600 mini_card_driver_m_1", Row(Friends + "0"));
			// Reopened, the mailbox is empty.
			Tab(2);
			Assert.Equal("0", Show(Mailbox + "countPage.text"));
		}
	}
}

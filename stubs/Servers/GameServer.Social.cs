// Stand-in for the game server's social answers: the accounts of the data file, ranking, friends, gifts, mail, leaving.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace Servers
{
	public partial class GameServer
	{
		// MailboxInfo.msgType (UIInterfaceFactorySocialMailItem): 1 = a friend's gift, 2 = a reward, 3 = a friend request.
		const int MAIL_GIFT = 1;
		const int MAIL_FRIEND = 3;
		// RequestRanking: a page of 10 from 0, or the player's own line, or the player's friends.
		const int RANKING_PAGE = 10;
		const int RANKING_USER = -1;
		const int RANKING_FRIENDS = -2;
		const int REQUEST_FRIEND = 0;

		// [Account]: card > 0 boards a card of that type on the account's first tank.
		class AccountRow
		{
			public string id;
			public string password;
			public string nickname;
			public bool isClearTutorial;
			public int score;
			public int card;
		}

		// [Mail]: mail waiting at start; gift and value are what it gives.
		class MailRow
		{
			public string to;
			public string fromNick;
			public int msgType;
			public Defined.DailyReward gift;
			public int value;
		}

		long lastMail;

		void LoadAccounts()
		{
			foreach (AccountRow r in data.Rows<AccountRow>("Account")) {
				Account a = AddAccount(r.id, r.password, r.nickname, r.isClearTutorial);
				a.score = r.score;
				if (r.card > 0) {
					Defined.CardInfo card = NewCard(r.card, cardDraws[0]);
					a.data.cards.Add(card);
					Tank(a, a.data.lastTank).crewID = card.guid;
				}
			}
			foreach (MailRow r in data.Rows<MailRow>("Mail"))
				Mail(accounts[r.to], r.fromNick, r.msgType, (int)r.gift, r.value);
		}

		void StartSocial()
		{
			stub.RequestRanking = OnRequestRanking;
			stub.RequestAddFriend = OnRequestAddFriend;
			stub.RequestRemoveFriend = OnRequestRemoveFriend;
			stub.RequestFriendGift = OnRequestFriendGift;
			stub.RequestUserMail = OnRequestUserMail;
			stub.RequestSelectMailItem = OnRequestSelectMailItem;
			stub.RequestMemberLeave = OnRequestMemberLeave;
		}

		HostID? Session(Account a)
		{
			foreach (KeyValuePair<HostID, Account> s in sessions) {
				if (s.Value == a)
					return s.Key;
			}
			return null;
		}

		Account ByUid(string uid)
		{
			return accounts.Values.FirstOrDefault(x => x.uid.ToString() == uid);
		}

		Account ByNick(string nickname)
		{
			return accounts.Values.FirstOrDefault(x => x.data.nickname == nickname);
		}

		static bool IsFriend(Account a, Account x)
		{
			return a.data.friends.Exists(f => f.FID == x.uid.ToString());
		}

		// The crew card of the account's last tank.
		static Defined.CardInfo Profile(Account a)
		{
			Defined.TankInfo t = Tank(a, a.data.lastTank);
			return t == null ? null : a.data.cards.Find(c => c.guid == t.crewID);
		}

		static Defined.PnTimeInfo PnTime(DateTime t)
		{
			return new Defined.PnTimeInfo { year = t.Year, month = t.Month, day = t.Day, hour = t.Hour, min = t.Minute, sec = t.Second, milliSec = t.Millisecond, dayOfYear = t.DayOfYear };
		}

		// Into the mailbox; a connected receiver is told the new count.
		void Mail(Account to, string fromNick, int msgType, int gift, int value)
		{
			to.mails.Add(new Defined.MailboxInfo { MID = ++lastMail, fromNick = fromNick, msgType = msgType, gift = gift, value = value, recvTime = PnTime(DateTime.Now) });
			HostID? h = Session(to);
			if (h != null)
				SendInt(h.Value, S2C.Common.UpdateMailCount, to.mails.Count);
		}

		// Drops friends whose account is gone; names, connection, relation (1: friends both ways) and profile cards as they are now.
		void RefreshFriends(Account a)
		{
			a.data.friends.RemoveAll(f => ByUid(f.FID) == null);
			foreach (Defined.FriendInfo f in a.data.friends) {
				Account x = ByUid(f.FID);
				Defined.CardInfo card = Profile(x);
				f.nickname = x.data.nickname;
				f.isConnect = Session(x) != null;
				f.relation = IsFriend(x, a) ? 1 : 0;
				f.profileCardType = card != null ? card.type : -1;
				f.profileCardRank = card != null ? card.rank : 0;
			}
		}

		void SendFriends(HostID to, Account a)
		{
			RefreshFriends(a);
			Defined.FriendData d = new Defined.FriendData();
			d.infos.AddRange(a.data.friends);
			Message m = StructWriter.Begin(S2C.Common.UpdateFriendInfo);
			StructWriter.Write(m, d);
			Send(to, m);
		}

		// Accounts ranked by score (then nickname).
		bool OnRequestRanking(HostID remote, RmiContext rmiContext, int index)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			List<Account> ranked = accounts.Values.OrderByDescending(x => x.score).ThenBy(x => x.data.nickname, StringComparer.Ordinal).ToList();
			IEnumerable<Account> list = index == RANKING_USER ? new[] { a }
				: index == RANKING_FRIENDS ? ranked.Where(x => IsFriend(a, x))
				: ranked.Skip(index * RANKING_PAGE).Take(RANKING_PAGE);
			Defined.RankingData d = new Defined.RankingData();
			foreach (Account x in list) {
				Defined.CardInfo card = Profile(x);
				d.infos.Add(new Defined.ScoreRankingInfo {
					nickname = x.data.nickname, score = x.score, typeCard = card != null ? card.type : 0, rank = ranked.IndexOf(x) + 1,
					buddy = IsFriend(a, x), isOn = Session(x) != null, accountID = x.uid.ToString(),
				});
			}
			Message m = StructWriter.Begin(index == RANKING_USER ? S2C.Common.UpdateRankingUser
				: index == RANKING_FRIENDS ? S2C.Common.UpdateRankingFriends : S2C.Common.UpdateRankingData);
			StructWriter.Write(m, d);
			Send(remote, m);
			return true;
		}

		// type 0 asks: the friend is added and gets a friend-request mail. Any other type accepts a request from the mailbox.
		bool OnRequestAddFriend(HostID remote, RmiContext rmiContext, string nickname, int type)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Account f = ByNick(nickname);
			bool ok = f != null && f != a && !IsFriend(a, f);
			if (ok) {
				a.data.friends.Add(new Defined.FriendInfo { FID = f.uid.ToString(), lastGiftTime = new Defined.PnTimeInfo() });
				if (type == REQUEST_FRIEND)
					Mail(f, a.data.nickname, MAIL_FRIEND, 0, 0);
			}
			SendInt(remote, S2C.Common.UpdateAddFriend, ok ? RESULT_OK : RESULT_REFUSED);
			if (ok)
				SendFriends(remote, a);
			return true;
		}

		bool OnRequestRemoveFriend(HostID remote, RmiContext rmiContext, string nickname)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			Account f = ByNick(nickname);
			if (f == null || a.data.friends.RemoveAll(x => x.FID == f.uid.ToString()) == 0) {
				Send(remote, StructWriter.Begin(S2C.Common.FailedDeleteFriend));
				return true;
			}
			SendInt(remote, S2C.Common.UpdateRemoveFriend, RESULT_OK);
			SendFriends(remote, a);
			return true;
		}

		// targetID is the friend's FID; type names a Defined.DailyReward. The gift waits as mail; the giver's gift time is kept.
		bool OnRequestFriendGift(HostID remote, RmiContext rmiContext, System.Guid targetID, byte type, int value)
		{
			Account a = Player(remote);
			Defined.FriendInfo fi = a?.data.friends.Find(f => f.FID == targetID.ToString());
			Account f = fi != null ? ByUid(fi.FID) : null;
			if (f == null)
				return true;
			fi.lastGiftTime = PnTime(DateTime.Now);
			Mail(f, a.data.nickname, MAIL_GIFT, type, value);
			return true;
		}

		// mode 1: the count (the factory's poll); otherwise the whole mailbox.
		bool OnRequestUserMail(HostID remote, RmiContext rmiContext, int mode)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			if (mode == 1) {
				SendInt(remote, S2C.Common.UpdateMailCount, a.mails.Count);
				return true;
			}
			Defined.MailboxData d = new Defined.MailboxData();
			d.data.AddRange(a.mails);
			Message m = StructWriter.Begin(S2C.Common.UpdateMailbox);
			StructWriter.Write(m, d);
			Send(remote, m);
			return true;
		}

		// mid carries MailboxInfo.MID in its first 8 bytes (little-endian). A gift or reward is given and sent;
		// a friend request is only removed: the client accepts it with RequestAddFriend(nickname, 1).
		bool OnRequestSelectMailItem(HostID remote, RmiContext rmiContext, System.Guid mid)
		{
			Account a = Player(remote);
			long id = BitConverter.ToInt64(mid.ToByteArray(), 0);
			Defined.MailboxInfo mail = a?.mails.Find(x => x.MID == id);
			if (mail == null)
				return true;
			a.mails.Remove(mail);
			if (mail.msgType != MAIL_FRIEND)
				Give(remote, a, (Defined.DailyReward)mail.gift, mail.value);
			return true;
		}

		// The account is removed; its friends drop it the next time their list is sent.
		bool OnRequestMemberLeave(HostID remote, RmiContext rmiContext)
		{
			Account a = Player(remote);
			if (a == null)
				return true;
			accounts.Remove(a.data.id);
			Quit(remote, false);
			Send(remote, StructWriter.Begin(S2C.Common.NotifyMemberLeave));
			sessions.Remove(remote);
			return true;
		}
	}
}

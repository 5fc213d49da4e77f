// Stand-in for the game server: version check, login with accounts kept in memory, user info, nickname, notices, new password (factory, social, room and match requests in GameServer.Factory.cs, GameServer.Social.cs, GameServer.Room.cs, GameServer.Match.cs).
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace Servers
{
	// Decodes requests with the client's own C2S.Stub and answers with hand-written S2C messages.
	// Shares its NetServer with the contact server: sessions marked with PreContact's user-data byte are left alone.
	public partial class GameServer
	{
		const int PRE_CONTACT = 100;
		const int MODE_NEW_ACCOUNT = 1;
		const int MODE_LOGIN_ALREADY = 2;

		public class Account
		{
			public string password = "";
			public Defined.ServerData data;
			// FriendInfo.FID and ScoreRankingInfo.accountID.
			public System.Guid uid = System.Guid.NewGuid();
			public int score;
			// The last daily-reward date given (DailyRewardTable.date) and the day it was given.
			public int dailyDate;
			public DateTime lastDaily;
			// date: days left; days: the stamped days of the current 30.
			public Defined.PremiumServiceInfo premium = new Defined.PremiumServiceInfo();
			public DateTime lastPremium;
			public DateTime lastVideo;
			// Finished matches (COUNT_BATTLE), which AchieveData does not carry.
			public int battles;
			public readonly List<Defined.MailboxInfo> mails = new List<Defined.MailboxInfo>();
			// Billing orders verified and not yet redeemed.
			public readonly HashSet<string> orders = new HashSet<string>();
		}

		// GAME_VERSION_REFUSE=1: the version check names a newer version. GAME_USERINFO_FAIL=1: logins get UserInfoFail.
		public bool refuseVersion = Environment.GetEnvironmentVariable("GAME_VERSION_REFUSE") == "1";
		public bool failUserInfo = Environment.GetEnvironmentVariable("GAME_USERINFO_FAIL") == "1";

		public readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
		public readonly List<Defined.NoticeInfo> notices = new List<Defined.NoticeInfo>();

		readonly Dictionary<HostID, Account> sessions = new Dictionary<HostID, Account>();
		// Logins waiting for a new password or for CheckDuplicateLogin.
		readonly Dictionary<HostID, Account> pending = new Dictionary<HostID, Account>();
		readonly C2S.Stub stub = new C2S.Stub();
		readonly ServerDataFile data;
		NetServer net;

		public GameServer(ServerDataFile data)
		{
			this.data = data;
			LoadTables();
			LoadAccounts();
			notices.AddRange(data.Rows<Defined.NoticeInfo>("Notice"));
		}

		// Currencies, the first tank and the premium service come from [AccountStart].
		public Account AddAccount(string id, string password, string nickname, bool isClearTutorial)
		{
			int at = id.IndexOf('@');
			StartRow start = data.Row<StartRow>("AccountStart");
			Account a = new Account { password = password ?? "", premium = start.premium };
			a.data = start.data;
			a.data.id = id;
			a.data.name = at >= 0 ? id.Substring(0, at) : id;
			a.data.nickname = nickname ?? "";
			a.data.isClearTutorial = isClearTutorial;
			a.data.metal = a.data.metal ?? new Defined.MetalInfo();
			a.data.achieveData = new Defined.AchieveData();
			a.data.lastOilTime = Now();
			AddTank(a, a.data.lastTank).durability = start.durability;
			accounts[id] = a;
			return a;
		}

		// Call after the NetServer is started or before; the handlers run on its server thread.
		public void Start(NetServer server)
		{
			net = server;
			stub.VersionAsk = OnVersionAsk;
			stub.Login = OnLogin;
			stub.CheckDuplicateLogin = OnCheckDuplicateLogin;
			stub.RequestChangeNickname = OnRequestChangeNickname;
			stub.RequestNoticeData = OnRequestNoticeData;
			stub.RequestSetNewPassword = OnRequestSetNewPassword;
			StartFactory();
			StartSocial();
			StartRooms();
			After(1, RefillTick);
			server.AttachStub(stub);
			server.ClientJoinHandler += OnClientJoin;
			server.ClientLeaveHandler += OnClientLeave;
		}

		void OnClientJoin(HostID client, ByteArray userData)
		{
			if (userData != null && userData.Count > 0 && userData[0] == PRE_CONTACT)
				return;
			Message m = StructWriter.Begin(S2C.Common.JoinResult);
			m.Write(Server.JOIN_OK);
			Send(client, m);
		}

		void OnClientLeave(HostID client)
		{
			Quit(client, false);
			sessions.Remove(client);
			pending.Remove(client);
		}

		bool OnVersionAsk(HostID remote, RmiContext rmiContext)
		{
			string[] parts = GameVersion.GetVersionString().Split('.');
			Defined.VersionInfo v = new Defined.VersionInfo { state = refuseVersion ? 0 : 1 };
			v.main = parts.Length > 0 ? int.Parse(parts[0]) : 0;
			v.server = parts.Length > 1 ? int.Parse(parts[1]) : 0;
			v.sub = parts.Length > 2 ? int.Parse(parts[2]) : 0;
			if (refuseVersion)
				v.main++;
			Message m = StructWriter.Begin(S2C.Common.VersionReq);
			StructWriter.Write(m, v);
			Send(remote, m);
			return true;
		}

		bool OnLogin(HostID remote, RmiContext rmiContext, string id, string pwd, int mode, int publisher)
		{
			Account a;
			accounts.TryGetValue(id ?? "", out a);
			if (mode == MODE_NEW_ACCOUNT) {
				if (a != null || string.IsNullOrEmpty(id)) {
					LoginResult(remote, Server.LOGIN_FAILED);
					return true;
				}
				a = AddAccount(id, pwd, "", false);
			} else if (a == null) {
				LoginResult(remote, Server.LOGIN_UNKNOWN_ID);
				return true;
			} else if (mode != MODE_LOGIN_ALREADY) {
				// A saved login (MODE_LOGIN_ALREADY) carries no password.
				if (a.password.Length == 0) {
					pending[remote] = a;
					LoginResult(remote, Server.LOGIN_NO_PASSWORD);
					return true;
				}
				if (a.password != pwd) {
					LoginResult(remote, Server.LOGIN_FAILED);
					return true;
				}
			}
			sessions.Remove(remote);
			foreach (KeyValuePair<HostID, Account> s in sessions) {
				if (s.Value == a) {
					pending[remote] = a;
					LoginResult(remote, Server.LOGIN_DUPLICATE);
					return true;
				}
			}
			Complete(remote, a);
			return true;
		}

		// The other session of the account is told and dropped; this one logs in.
		bool OnCheckDuplicateLogin(HostID remote, RmiContext rmiContext)
		{
			Account a;
			if (!pending.TryGetValue(remote, out a))
				return true;
			List<HostID> others = new List<HostID>();
			foreach (KeyValuePair<HostID, Account> s in sessions) {
				if (s.Value == a)
					others.Add(s.Key);
			}
			foreach (HostID h in others) {
				Quit(h, true);
				sessions.Remove(h);
				Send(h, StructWriter.Begin(S2C.Common.UpdateResultDuplicateLogin));
			}
			Complete(remote, a);
			return true;
		}

		void Complete(HostID remote, Account a)
		{
			pending.Remove(remote);
			sessions[remote] = a;
			LoginResult(remote, Server.LOGIN_OK);
			if (failUserInfo) {
				Send(remote, StructWriter.Begin(S2C.Common.UserInfoFail));
				return;
			}
			List<Message> after = LoginDue(a);
			Message m = StructWriter.Begin(S2C.Common.UserInfo);
			StructWriter.Write(m, a.data);
			Send(remote, m);
			foreach (Message later in after)
				Send(remote, later);
		}

		void LoginResult(HostID remote, int result)
		{
			Message m = StructWriter.Begin(S2C.Common.LoginResult);
			m.Write(result);
			Send(remote, m);
		}

		bool OnRequestChangeNickname(HostID remote, RmiContext rmiContext, string nickname)
		{
			Account a;
			if (!sessions.TryGetValue(remote, out a))
				return true;
			a.data.nickname = nickname ?? "";
			Message m = StructWriter.Begin(S2C.Common.UpdateNickname);
			m.Write(a.data.nickname);
			Send(remote, m);
			return true;
		}

		bool OnRequestNoticeData(HostID remote, RmiContext rmiContext)
		{
			Defined.NoticeData d = new Defined.NoticeData();
			d.infos.AddRange(notices);
			Message m = StructWriter.Begin(S2C.Common.UpdateNoticeData);
			StructWriter.Write(m, d);
			Send(remote, m);
			return true;
		}

		bool OnRequestSetNewPassword(HostID remote, RmiContext rmiContext, string password)
		{
			Account a;
			if (!pending.TryGetValue(remote, out a))
				sessions.TryGetValue(remote, out a);
			int result = 0;
			if (a != null && !string.IsNullOrEmpty(password)) {
				a.password = password;
				result = Server.SET_PASSWORD_OK;
			}
			Message m = StructWriter.Begin(S2C.Common.UpdateSetNewPassword);
			m.Write(result);
			Send(remote, m);
			return true;
		}

		void Send(HostID to, Message m)
		{
			net.Send(to, RmiContext.ReliableSend, m);
		}
	}
}

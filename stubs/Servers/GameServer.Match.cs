// Stand-in for the game server's match: start, identifiers and spawn points, load complete, deaths and respawns, waves, pickups, the time limit, the result; and the server-thread timers.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace Servers
{
	public partial class GameServer
	{
		// The wave AIs' aiSlots start here, after the room's 8 slots.
		const int WAVE_SLOT = 100;
		// GameMode.ModeCommandType.
		const int MODE_RETRY = 0;
		const int MODE_GAMEOVER = 1;
		// A campaign result's stars: all of them less one per death, at least one.
		const int MAX_STARS = 3;

		// [MapGen]: a map's spawn points, Regen's genIndex 0..gens-1 (in a team match the even ones are team 0's).
		class MapGenRow
		{
			public int map;
			public int gens;
		}

		// [Wave]: a raid or campaign map's waves in order, and what clearing each gives every member.
		class WaveRow
		{
			public int map;
			public int wave;
			public int gold;
			public Defined.MetalInfo metal = new Defined.MetalInfo();
			public bool isBomb;
		}

		// [WaveUnit]: the computer tanks of a wave (info.type is an APC index); their rank is the room's AI rank.
		class WaveUnitRow
		{
			public int map;
			public int wave;
			public Defined.WaveInfo info = new Defined.WaveInfo();
		}

		// A tank of the match: a member's (host set) or a computer tank's (slot = its aiSlot, wave > 0 for a wave AI).
		class Unit
		{
			public int id;
			public HostID host;
			public int slot;
			public int team;
			public int wave;
			public bool alive = true;
			public int kills;
			public int deaths;
		}

		class Battle
		{
			public readonly List<Unit> units = new List<Unit>();
			public readonly HashSet<HostID> loaded = new HashSet<HostID>();
			// The metal each member got in the match, for the result.
			public readonly Dictionary<HostID, Defined.MetalInfo> metal = new Dictionary<HostID, Defined.MetalInfo>();
			public int gens;
			public int wave;
			public int waves;
			public int nextSlot = WAVE_SLOT;
			public bool playing;
			public long start;
			public int limitTimer;
		}

		// GAME_MATCH_SECONDS: every match's time limit instead of [Match] and [CampainInfo]. GAME_REGEN_SECONDS: death to Regen.
		public double matchSeconds = Seconds("GAME_MATCH_SECONDS", 0);
		public double regenSeconds = Seconds("GAME_REGEN_SECONDS", 5);

		readonly TimerStub timerStub = new TimerStub();
		readonly Dictionary<int, Action> timers = new Dictionary<int, Action>();
		int lastTimer;
		List<MapGenRow> mapGens;
		List<WaveRow> waveRows;
		List<WaveUnitRow> waveUnits;
		List<CampainInfoTable.Item> campainTable;
		List<ActiveSkillTable.Item> skillTable;

		void StartMatches()
		{
			mapGens = data.Rows<MapGenRow>("MapGen");
			waveRows = data.Rows<WaveRow>("Wave");
			waveUnits = data.Rows<WaveUnitRow>("WaveUnit");
			campainTable = data.Rows<CampainInfoTable.Item>("CampainInfo");
			skillTable = data.Rows<ActiveSkillTable.Item>("ActiveSkill");
			stub.RequestLoadComplete = OnRequestLoadComplete;
			stub.RequestDead = OnRequestDead;
			stub.RequestAIDead = OnRequestAIDead;
			stub.RequestGetRewardItem = OnRequestGetRewardItem;
			stub.ModeCommand = OnModeCommand;
			timerStub.run = id => {
				if (timers.Remove(id, out Action a))
					a();
			};
			net.AttachStub(timerStub);
		}

		// Runs a on the server thread after the given seconds: a thread-pool timer sends the server a loopback message.
		int After(double seconds, Action a)
		{
			int id = ++lastTimer;
			timers[id] = a;
			NetServer server = net;
			System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(Math.Max(0, seconds))).ContinueWith(_ => {
				Message m = StructWriter.Begin(TimerStub.TIMER);
				m.Write(id);
				server.Send(HostID.HostID_Server, RmiContext.ReliableSend, m);
			});
			return id;
		}

		void Cancel(int timer)
		{
			timers.Remove(timer);
		}

		// The sender's room while it plays a match.
		Room MatchRoom(HostID remote)
		{
			roomOf.TryGetValue(remote, out Room r);
			return r != null && r.match != null ? r : null;
		}

		static Unit MemberUnit(Battle mt, HostID h)
		{
			return mt.units.Find(u => u.host == h);
		}

		static int Team(Room r, int slot)
		{
			return r.mode == Server.PlayType.PT_Team4 ? slot % 2 : r.mode == Server.PlayType.PT_FreeForAll8 ? slot : 0;
		}

		// A spawn point of the unit's side (team matches), at random; its slot's point when the side has none.
		int Gen(Room r, Battle mt, Unit u)
		{
			List<int> free = Enumerable.Range(0, mt.gens).Where(g => r.mode != Server.PlayType.PT_Team4 || g % 2 == u.team).ToList();
			return free.Count > 0 ? free[random.Next(free.Count)] : u.slot % mt.gens;
		}

		// Each tank's oil and each skill's price in gold (chosen with SelectSkill) are paid; StartMatch with the map's scene, then
		// the members, the identifiers, the room AI, Regen at the spawn points and, in raid and campaign, the first wave.
		void StartMatch(Room r)
		{
			Cancel(r.startTimer);
			MatchRow rule = Rule(r.mode);
			Battle mt = new Battle { gens = mapGens.Find(g => g.map == r.map).gens };
			if (r.IsCoop)
				mt.waves = waveRows.Count(w => w.map == r.map);
			r.match = mt;
			r.ready.Clear();
			List<HostID> byHost = r.members.OrderBy(x => (int)x).ToList();
			for (int slot = 0, n = 0; slot < r.Slots; slot++) {
				if (r.ais.Contains(slot))
					mt.units.Add(new Unit { slot = slot, team = Team(r, slot) });
				else if (n < byHost.Count)
					mt.units.Add(new Unit { host = byHost[n++], slot = slot, team = Team(r, slot) });
			}
			for (int i = 0; i < mt.units.Count; i++)
				mt.units[i].id = i + 1;
			foreach (HostID x in r.members) {
				Account a = Player(x);
				Defined.ServerData d = a.data;
				if (d.oil >= d.oilMax)
					d.lastOilTime = Now();
				d.oil = (short)Math.Max(0, d.oil - tankTable.Find(t => t.index == r.tanks[x]).oil);
				SendOil(x, a);
				if (r.skills.TryGetValue(x, out int s) && skillTable.Find(i => i.index == s) is ActiveSkillTable.Item skill)
					Pay(x, a, skill.price, 0);
				mt.metal[x] = new Defined.MetalInfo();
			}
			Message m = StructWriter.Begin(S2C.Common.StartMatch);
			m.Write(mapTable.Find(i => i.index == r.map).type);
			ToRoom(r, m);
			foreach (HostID x in r.members)
				ToRoom(r, MemberInfo(r, x));
			ToRoom(r, SkillMessage(r));
			foreach (Unit u in mt.units) {
				if (u.host != HostID.HostID_None) {
					ToRoom(r, Pair(S2C.Common.SetIdentifier, (int)u.host, u.id));
				} else {
					ToRoom(r, Pair(S2C.Common.UpdateAIPlayer, u.slot, rule.aiTank));
					ToRoom(r, Pair(S2C.Common.UpdateAIIdentifier, u.slot, u.id));
				}
			}
			foreach (Unit u in mt.units)
				ToRoom(r, Pair(S2C.Common.Regen, u.id, u.slot % mt.gens));
			if (r.IsCoop)
				SendWave(r, mt, 1, null);
		}

		static Message Pair(RmiID id, int a, int b)
		{
			Message m = StructWriter.Begin(id);
			m.Write(a);
			m.Write(b);
			return m;
		}

		// Each computer tank of the wave gets an aiSlot and an identifier (UpdateAIInfo, UpdateAIIdentifier, in the order of the
		// wave's rows), then UpdateWaveInfo; cleared carries the reward of the wave just cleared.
		void SendWave(Room r, Battle mt, int wave, WaveRow cleared)
		{
			mt.wave = wave;
			Defined.WaveData d = new Defined.WaveData { metal = cleared != null ? cleared.metal : new Defined.MetalInfo() };
			d.gold = cleared != null ? cleared.gold : 0;
			d.isShowReward = cleared != null;
			d.isBomb = waveRows.Find(w => w.map == r.map && w.wave == wave).isBomb;
			foreach (WaveUnitRow row in waveUnits.Where(w => w.map == r.map && w.wave == wave)) {
				Defined.WaveInfo i = row.info;
				d.waves.Add(new Defined.WaveInfo { category = i.category, type = i.type, count = i.count, modulus = i.modulus, genGroup = i.genGroup, rank = (Defined.TankRank)r.aiRank });
				for (int n = 0; n < i.count; n++) {
					Unit u = new Unit { id = mt.units.Max(x => x.id) + 1, slot = mt.nextSlot++, team = 1, wave = wave };
					mt.units.Add(u);
					Message info = StructWriter.Begin(S2C.Common.UpdateAIInfo);
					info.Write(u.slot);
					info.Write(i.type);
					ToRoom(r, info);
					ToRoom(r, Pair(S2C.Common.UpdateAIIdentifier, u.slot, u.id));
				}
			}
			Message m = StructWriter.Begin(S2C.Common.UpdateWaveInfo);
			StructWriter.Write(m, d);
			ToRoom(r, m);
		}

		// Every LoadComplete goes to the room; PlayMatch when all members have loaded, and the time limit starts
		// (raid rooms are told it with UpdateRaidTimeLimit).
		bool OnRequestLoadComplete(HostID remote, RmiContext rmiContext)
		{
			Room r = MatchRoom(remote);
			if (r != null && r.match.loaded.Add(remote)) {
				SendIntToRoom(r, S2C.Common.LoadComplete, (int)remote);
				TryPlay(r);
			}
			return true;
		}

		void TryPlay(Room r)
		{
			Battle mt = r.match;
			if (mt.playing || !r.members.All(mt.loaded.Contains))
				return;
			mt.playing = true;
			mt.start = Now();
			Message m = StructWriter.Begin(S2C.Common.PlayMatch);
			m.Write(mt.start);
			ToRoom(r, m);
			CampainInfoTable.Item cam = campainTable.Find(c => c.map == r.map);
			double seconds = matchSeconds > 0 ? matchSeconds : r.mode == Server.PlayType.PT_Campain && cam != null ? cam.timeLimit : Rule(r.mode).seconds;
			if (r.mode == Server.PlayType.PT_RAID)
				SendIntToRoom(r, S2C.Common.UpdateRaidTimeLimit, (int)seconds);
			mt.limitTimer = After(seconds, () => {
				if (r.match == mt)
					EndMatch(r, false);
			});
		}

		// Dead to the room; the killer (an identifier) gets the kill when it is on another side. Regen follows after
		// regenSeconds, except in a campaign, where the player retries (ModeCommand).
		bool OnRequestDead(HostID remote, RmiContext rmiContext, int killer)
		{
			Room r = MatchRoom(remote);
			Unit u = r != null && r.match.playing ? MemberUnit(r.match, remote) : null;
			if (u == null || !u.alive)
				return true;
			Kill(r, u, killer);
			ToRoom(r, Pair(S2C.Common.Dead, u.id, killer));
			if (r.mode != Server.PlayType.PT_Campain)
				RegenLater(r, u);
			return true;
		}

		// Sent by the leader. AIDead to the room; a room AI comes back after regenSeconds, a cleared wave brings the next
		// one (or the win after the last).
		bool OnRequestAIDead(HostID remote, RmiContext rmiContext, int aiSlot, int killer, int tankIndex)
		{
			Room r = MatchRoom(remote);
			Battle mt = r != null && r.match.playing ? r.match : null;
			Unit u = mt?.units.Find(x => x.host == HostID.HostID_None && x.slot == aiSlot);
			if (u == null || !u.alive)
				return true;
			Kill(r, u, killer);
			ToRoom(r, Pair(S2C.Common.AIDead, aiSlot, killer));
			if (u.wave == 0)
				RegenLater(r, u);
			else if (u.wave == mt.wave && !mt.units.Exists(x => x.wave == mt.wave && x.alive))
				WaveCleared(r, mt);
			return true;
		}

		// The unit dies; a killer on another side gets the kill, broadcast to the room with the dead tank.
		void Kill(Room r, Unit u, int killer)
		{
			u.alive = false;
			u.deaths++;
			Unit k = r.match.units.Find(x => x.id == killer);
			if (k != null && k.team != u.team) {
				k.kills++;
				ToRoom(r, Pair(S2C.Common.IngameBroadcastMessage, killer, u.id));
			}
		}

		void RegenLater(Room r, Unit u)
		{
			Battle mt = r.match;
			After(regenSeconds, () => Regen(r, mt, u));
		}

		// A dead tank of a running match comes back at a spawn point.
		void Regen(Room r, Battle mt, Unit u)
		{
			if (r.match != mt || u.alive || (u.host != HostID.HostID_None && !r.members.Contains(u.host)))
				return;
			u.alive = true;
			ToRoom(r, Pair(S2C.Common.Regen, u.id, Gen(r, mt, u)));
		}

		// Every member gets the wave's gold and metal.
		void WaveCleared(Room r, Battle mt)
		{
			WaveRow row = waveRows.Find(w => w.map == r.map && w.wave == mt.wave);
			foreach (HostID x in r.members) {
				Account a = Player(x);
				a.data.gold += row.gold;
				AddMetal(a.data.metal, row.metal);
				AddMetal(mt.metal[x], row.metal);
				SendInt(x, S2C.Common.UpdateGold, a.data.gold);
				SendMetal(x, a);
			}
			if (mt.wave < mt.waves)
				SendWave(r, mt, mt.wave + 1, row);
			else
				EndMatch(r, true);
		}

		static void AddMetal(Defined.MetalInfo to, Defined.MetalInfo add)
		{
			to.copper += add.copper;
			to.iron += add.iron;
			to.aluminium += add.aluminium;
			to.titanium += add.titanium;
		}

		// A picked-up metal or gold drop (Defined.DropItemType) is added to the account and sent.
		bool OnRequestGetRewardItem(HostID remote, RmiContext rmiContext, int type, int value)
		{
			Room r = MatchRoom(remote);
			if (r == null || !r.match.playing)
				return true;
			Defined.MetalInfo got = r.match.metal[remote];
			switch ((Defined.DropItemType)type) {
			case Defined.DropItemType.COPPER: Give(remote, Player(remote), Defined.DailyReward.DR_COPPER, value); got.copper += value; break;
			case Defined.DropItemType.IRON: Give(remote, Player(remote), Defined.DailyReward.DR_IRON, value); got.iron += value; break;
			case Defined.DropItemType.GOLD: Give(remote, Player(remote), Defined.DailyReward.DR_GOLD, value); break;
			}
			return true;
		}

		// Retry: the dead player comes back now. Game over (the headquarters fell): the match is lost.
		bool OnModeCommand(HostID remote, RmiContext rmiContext, int cmd)
		{
			Room r = MatchRoom(remote);
			if (r == null || !r.match.playing)
				return true;
			if (cmd == MODE_RETRY)
				Regen(r, r.match, MemberUnit(r.match, remote));
			else if (cmd == MODE_GAMEOVER)
				EndMatch(r, false);
			return true;
		}

		// ResultMatch to each member from the counted kills: a team (free-for-all: each member) wins with the most kills,
		// a raid or campaign with every wave cleared. Rewards per [Match]: golds, ranks (points) and cashs are
		// {play, kills, win}; metal is what the match gave. The gold, gems, score and battle count are added and the currencies sent;
		// the tank each played loses [Match] wear durability and is sent.
		void EndMatch(Room r, bool cleared)
		{
			Battle mt = r.match;
			Cancel(mt.limitTimer);
			r.match = null;
			MatchRow rule = Rule(r.mode);
			int playTime = (int)Math.Round((Now() - mt.start) / 1000.0);
			Dictionary<int, int> scores = mt.units.GroupBy(u => u.team).ToDictionary(g => g.Key, g => g.Sum(u => u.kills));
			int best = scores.Values.Max();
			List<Unit> players = mt.units.Where(u => r.members.Contains(u.host)).OrderByDescending(u => u.kills).ThenBy(u => u.deaths).ToList();
			Defined.MvpInfo mvp = new Defined.MvpInfo();
			for (int i = 0; i < mvp.mvps.Length && i < players.Count; i++) {
				Account p = Player(players[i].host);
				Defined.CardInfo card = Profile(p);
				mvp.mvps[i].name = p.data.nickname;
				mvp.mvps[i].id = card != null ? card.type : -1;
			}
			foreach (Unit u in players) {
				Account a = Player(u.host);
				bool top = !r.IsCoop && scores[u.team] == best;
				bool draw = top && scores.Values.Count(s => s == best) > 1;
				bool win = r.IsCoop ? cleared : top && !draw;
				Defined.ResultInfo res = new Defined.ResultInfo {
					isWin = win, isDraw = draw, rank = 1 + players.Count(x => x.kills > u.kills), kill = u.kills, playTime = playTime,
					maxStage = mt.waves, star = r.IsCoop && win ? MAX_STARS - Math.Min(MAX_STARS - 1, u.deaths) : 0, metal = mt.metal[u.host],
					golds = new[] { rule.playGold, u.kills * rule.killGold, win ? rule.winGold : 0 },
					ranks = new[] { 0, u.kills * rule.killPoint, win ? rule.winPoint : 0 },
					cashs = new[] { 0, 0, win ? rule.winCash : 0 },
				};
				res.point = res.ranks.Sum();
				a.data.gold += res.golds.Sum();
				a.data.cash += res.cashs.Sum();
				a.score += res.point;
				a.data.achieveData.totalKill += u.kills;
				a.data.achieveData.battleTimeMiniute += playTime / 60;
				a.battles++;
				Defined.TankInfo t = Tank(a, r.tanks[u.host]);
				t.durability = Math.Max(0, t.durability - rule.wear);
				SendTank(u.host, t, TANK_WORN);
				Message m = StructWriter.Begin(S2C.Common.ResultMatch);
				StructWriter.Write(m, mvp);
				StructWriter.Write(m, res);
				Send(u.host, m);
				SendInt(u.host, S2C.Common.UpdateGold, a.data.gold);
				SendInt(u.host, S2C.Common.UpdateCash, a.data.cash);
				CheckAchieves(u.host, a);
			}
		}

		// Takes the timers' loopback messages, which only the server itself can send.
		class TimerStub : RmiStub
		{
			public static readonly RmiID TIMER = (RmiID)9001;
			public Action<int> run;

			public override RmiID[] GetRmiIDList {
				get { return new RmiID[] { TIMER }; }
			}

			public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
			{
				Message m = pa.ReadOnlyMessage;
				if (pa.RemoteHostID != HostID.HostID_Server || !m.Read(out RmiID id) || id != TIMER || !m.Read(out int timer))
					return false;
				run(timer);
				return true;
			}
		}
	}
}

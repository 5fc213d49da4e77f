// GameStage: the match scene's controller on the object tagged "GameStage": the server's in-game messages (the players' tanks built,
// placed, killed and brought back), load complete and play, the local player's controls, the HUD, pause and resume, leaving,
// the result, the app going to the background, and the scene's objectives.
using System.Linq;
using UnityEngine;
using Nettention.Proud;

public partial class GameStage : MonoBehaviour
{
	// How often the local tank's pose goes to the other peers while nothing changes.
	public const float MOVE_SEND_INTERVAL = 0.2f;
	// Seconds the campaign's retry panel waits after the player's death.
	public const float RETRY_TIME = 10.0f;

	// The spawn points, indexed by Regen's genIndex.
	public GenManager[] gens;
	// The move pad; its position (-1..1) drives the local tank.
	public VirtualJoystick joystick;
	// HUD parts that read Player.instance when they start (radar, skill buttons): shown once the local tank exists.
	public GameObject[] playerHud;

	// True from the server's PlayMatch until the result or leaving.
	private bool isRun;
	private float playStartTime;
	// The match's time limit in seconds (campaign table, raid messages); 0 shows the time played instead.
	private int timeLimit;
	private int waveCount;
	private float nextMoveSendTime;

	public bool IsRun() {
		return isRun;
	}

	// The scene is built: the server hears it, and the wait panel shows until PlayMatch.
	private void Start() {
		foreach (GameObject go in playerHud)
			NGUITools.SetActive(go, false);
		NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, true);
		CampainInfoTable.Item cam = CampainInfoTable.instance.GetItem(Server.instance.mapIndex);
		if (Server.instance.currentPlayType == Server.PlayType.PT_Campain && cam != null)
			timeLimit = cam.timeLimit;
		Server.instance.RequestLoadComplete();
		StartStage();
	}

	// Called by the server's PlayMatch handler.
	public void OnPlayMatch() {
		isRun = true;
		playStartTime = Time.time;
		NGUITools.SetActive(GameMode.instance.ui.wait.panel.gameObject, false);
		PlayStage();
	}

	public void OnPause() {
		Time.timeScale = 0.0f;
	}

	public void OnResume() {
		Time.timeScale = 1.0f;
	}

	// Called with the game paused, so time runs again before the factory loads.
	public void OnLeave() {
		isRun = false;
		Time.timeScale = 1.0f;
		Server.instance.LeaveRoom();
		SceneLoader.instance.Load("factory");
	}

	// Play stops and the result panel is filled; time keeps running so GameMode's Invoke("ShowResult") fires.
	public void OnResult() {
		isRun = false;
		Server server = Server.instance;
		Defined.ResultInfo r = server.resultInfo;
		UIInterfaceGameResult ui = GameMode.instance.ui.result;
		if (r == null)
			return;
		ui.ret.text = StringTable.instance.GetString(r.isDraw ? "draw" : r.isWin ? "win" : "lose");
		ui.playerName.text = ServerData.instance.nickName;
		ui.gpReward.text = r.point.ToString();
		for (int i = 0; i < ui.rewardGoldItems.Length && i < r.golds.Length; i++)
			ui.rewardGoldItems[i].value.text = (r.golds[i] + r.cashs[i]).ToString();
		int[] metals = { r.metal.copper, r.metal.iron, r.metal.aluminium, r.metal.titanium };
		for (int i = 0; i < ui.rewardMetalItems.Length && i < metals.Length; i++) {
			ui.rewardMetalItems[i].image.spriteName = Shared.GetMetalImage((Defined.Metal)(i + 1));
			ui.rewardMetalItems[i].value.text = metals[i].ToString();
		}
		for (int i = 0; i < ui.mvp.items.Length && i < server.mvpInfo.mvps.Length; i++) {
			string name = server.mvpInfo.mvps[i].name;
			ui.mvp.items[i].name.text = name;
			NGUITools.SetActive(ui.mvp.items[i].widget.gameObject, !string.IsNullOrEmpty(name));
		}
		bool isCampain = server.currentPlayType == Server.PlayType.PT_Campain;
		NGUITools.SetActive(ui.cam.widget.gameObject, isCampain);
		if (isCampain) {
			ui.SetData(server.mapIndex % 100, r.isWin ? r.maxStage : Mathf.Max(waveCount - 1, 0), Mathf.Max(r.maxStage, 1), r.star);
			ui.StartStep();
		}
	}

	public void OnAppBackground(bool pause) {
		if (pause) {
			Server.instance.RequestApplicationPause();
		}
	}

	// The campaign's objective reached: the stage-clear notice, as for a cleared wave.
	private void MoveClear() {
		ShowClear(0, new Defined.MetalInfo());
	}

	// The stage-clear notice with what the clear gave.
	private static void ShowClear(int gold, Defined.MetalInfo metal) {
		GameMode.instance.ui.miniResult.SetData(gold, metal, StringTable.instance.GetString("ingameClear"));
		GameMode.instance.ui.miniResult.StepStart();
	}

	#region The server's in-game messages (Server.matchEvents, in the order they came)

	private void OnMatchEvent(Server.MatchEvent e) {
		Server server = Server.instance;
		switch (e.type) {
		case Server.MatchEventType.ME_SETIDENTIFIER: {
			Server.RoomMember member;
			if (server.roomMembers.TryGetValue((HostID)e.a, out member) && member.objectState == null)
				member.objectState = CreateTank(member, e.b);
			break;
		}
		case Server.MatchEventType.ME_REGEN:
			Regen(Identifiers.instance.GetObject(e.a), e.b);
			break;
		case Server.MatchEventType.ME_LOADCOMPLETE: {
			int loaded = 0;
			foreach (Server.RoomMember member in server.roomMembers.Values)
				if (member.isLoadComplete)
					loaded++;
			GameMode.instance.ui.wait.state.text = StringTable.instance.GetString("wait") + " " + loaded + "/" + server.roomMembers.Count;
			break;
		}
		case Server.MatchEventType.ME_PLAYMATCH:
			OnPlayMatch();
			break;
		case Server.MatchEventType.ME_DEAD:
			Dead(Identifiers.instance.GetObject(e.a), Identifiers.instance.GetObject(e.b));
			break;
		case Server.MatchEventType.ME_WAVEINFO:
			waveCount++;
			OnWaveInfo((Defined.WaveData)e.data);
			StageBomb((Defined.WaveData)e.data);
			break;
		case Server.MatchEventType.ME_ACTIVESKILL:
		case Server.MatchEventType.ME_STAGEBOMBER:
			OnStageEvent(e);
			break;
		case Server.MatchEventType.ME_BROADCAST: {
			// Two tanks by identifier, as the message's reader names them (atkId, targetId).
			ObjectState atk = Identifiers.instance.GetObject(e.a), target = Identifiers.instance.GetObject(e.b);
			GameMode.instance.ui.alert.text = (atk != null ? atk.name : "") + " > " + (target != null ? target.name : "");
			break;
		}
		case Server.MatchEventType.ME_RAIDTIMELIMIT:
			timeLimit += e.a;
			break;
		case Server.MatchEventType.ME_AIPLAYER:
		case Server.MatchEventType.ME_AIINFO:
		case Server.MatchEventType.ME_AIIDENTIFIER:
		case Server.MatchEventType.ME_AIDEAD:
			OnAIEvent(e);
			break;
		}
	}

	// The tank of a room member, as the factory shows it: the model of its TankTable type under a root that carries the state
	// and the scripts; registered under its identifier, placed later by Regen.
	private ObjectState CreateTank(Server.RoomMember member, int identifier) {
		Server server = Server.instance;
		TankTable.Item item = TankTable.instance.GetItem(member.tank.type);
		bool isMine = member.hostID == server.playerHostID;

		GameObject root = new GameObject(member.name);
		root.AddComponent<Rigidbody>().useGravity = false;
		GameObject model = Instantiate(Resources.Load("Model/" + item.type, typeof(GameObject))) as GameObject;
		model.name = item.type;
		model.transform.parent = root.transform;
		model.transform.localPosition = Vector3.zero;
		model.transform.localRotation = Quaternion.identity;

		ObjectState state = root.AddComponent<ObjectState>();
		state.model = model;
		state.bullet = Resources.Load("Bullet/" + item.bulletType, typeof(GameObject)) as GameObject;
		state.status = TankStatus(member.tank, member.card);
		state.size = item.size;
		state.hp = state.status.durabilityHP > 0 ? state.status.durabilityHP : state.status.maxHP;
		state.SendMessage("SetIdentifier", identifier);
		state.SendMessage("SetAlliance", Alliance(member.hostID));
		if (isMine) {
			root.AddComponent<Player>();
			root.AddComponent<ActiveModelManager>().model = model;
		}
		root.AddComponent<UserMoveManager>();
		root.AddComponent<UserAttackManager>();
		root.AddComponent<ActiveHelthManager>();
		Identifiers.instance.AddObject(identifier, state);
		CreateHud(state, member.name);

		if (isMine) {
			Camera.main.GetComponent<CameraManager>().SetTarget(state, true);
			foreach (GameObject go in playerHud)
				NGUITools.SetActive(go, true);
		}
		return state;
	}

	// The factory's status of a tank: its table status, each reinforced part's step (level - 1) times, the crew card's enchants.
	public static Defined.Status TankStatus(Defined.TankInfo tank, Defined.CardInfo card) {
		Defined.Status status = TankStatusTable.instance.GetItem(tank.type).status.Copy();
		foreach (Defined.TankReinforce reinforce in tank.reinforces) {
			Defined.Status other = ReinforceTable.instance.GetStatus(tank.type, ReinforcePartTable.instance.GetItem(reinforce.index).type);
			for (int i = 0; i < reinforce.level - 1; i++)
				status += other;
		}
		if (card != null && tank.crewID != System.Guid.Empty && card.guid == tank.crewID) {
			foreach (Defined.CardEnchant enchant in card.enchants) {
				switch (enchant.type) {
				case 70001: status.damage += (int)enchant.value; break;
				case 70002: status.armour += (int)enchant.value; break;
				case 70003: status.maxHP += (int)enchant.value; break;
				case 70004: status.moveSpeed += enchant.value; break;
				case 70005: status.rotateSpeed += enchant.value; break;
				case 70006: status.turretSpeed += enchant.value; break;
				case 70007: status.turretRange += enchant.value; break;
				case 70008: status.elevationAngle += enchant.value; break;
				case 70009:
					status.fireTime -= enchant.value;
					status.fireTime = Mathf.Max(status.fireTime, GameOptionData.instance.MinFireTime);
					break;
				}
			}
		}
		// A worn tank (durability in %) comes back with that share of its hp.
		if (tank.durability > 0)
			status.durabilityHP = status.maxHP * tank.durability / 100;
		return status;
	}

	// A member's side, from its room slot as the room panel lays the slots out (AI slots first, then the members in HostID order):
	// two teams by slot in Team4, one side each in free-for-all, all players together against the computer otherwise.
	private static int Alliance(HostID hostID) {
		Server server = Server.instance;
		int slot = 0;
		for (int n = 0; slot < 8; slot++) {
			if (server.aiMembers.ContainsKey(slot))
				continue;
			if (n < server.roomMembers.Count && server.roomMembers.Keys[n] == hostID)
				break;
			n++;
		}
		switch (server.currentPlayType) {
		case Server.PlayType.PT_Team4: return slot % 2 + 1;
		case Server.PlayType.PT_FreeForAll8: return slot + 1;
		default: return Shared.ALLIANCE_BLUE;
		}
	}

	// Name, hp bar and team flag over the tank, as the headquarters makes its own.
	private void CreateHud(ObjectState state, string userName) {
		state.hudDisplay = GameMode.instance.AddOutputHudDisplay(state.transform).GetComponent<UIInterfaceHudDisplay>();
		state.hudDisplay.userName.text = userName;
		state.hudInfo = GameMode.instance.AddOutputHudInfo(state.transform).GetComponent<UIInterfaceHudInfo>();
		state.hudInfo.teamFlag.spriteName = "in_team_flag2";
		state.hudInfo.teamFlag.MakePixelPerfect();
		state.hudInfo.teamFlag.color = state.alliance == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
		UpdateHud(state);
	}

	private void UpdateHud(ObjectState state) {
		ObjectState player = Player.instance != null ? Player.instance.state : null;
		state.hudDisplay.hpBar.color = (player == null || state.alliance == player.alliance) ? Shared.allianceColor : Shared.enemyColor;
		state.hudDisplay.hp.value = state.status.maxHP > 0 ? (float)state.hp / state.status.maxHP : 0f;
	}

	// At the spawn point genIndex: a dead tank comes back with its hp and without its buffs.
	private void Regen(ObjectState state, int genIndex) {
		if (state == null || gens.Length == 0)
			return;
		GenManager gen = gens[genIndex % gens.Length];
		state.Revival();
		state.ClearBuff();
		state.transform.position = gen.GetPosition();
		state.transform.rotation = gen.GetRotation();
		if (Player.instance != null && state == Player.instance.state) {
			state.moveVertical = state.moveHorizontal = 0;
			state.isFire = false;
			Camera.main.GetComponent<CameraManager>().SetTarget(state, true);
			Server.instance.P2PActiveMove(state);
		}
	}

	// The server's word on a death: a tank not yet dead here dies, the killer scores; in a campaign the player may retry.
	private void Dead(ObjectState deader, ObjectState killer) {
		if (deader == null)
			return;
		if (deader.isAlive)
			deader.AddDamage(deader.hp);
		if (killer != null && killer.alliance != deader.alliance)
			killer.killpoint++;
		if (Player.instance != null && deader == Player.instance.state && Server.instance.currentPlayType == Server.PlayType.PT_Campain) {
			UIInterfaceRetry retry = GameMode.instance.ui.retry;
			NGUITools.SetActive(retry.gameObject, true);
			retry.SetTimer(RETRY_TIME);
		}
	}

	#endregion

	#region The local player's controls and the HUD

	private void Update() {
		Server server = Server.instance;
		GameMode.GameUI ui = GameMode.instance.ui;
		foreach (Server.RoomMember member in server.roomMembers.Values)
			if (member.objectState != null)
				UpdateHud(member.objectState);
		foreach (Server.AIMember ai in server.aiMembers.Values)
			if (ai.objectState != null)
				UpdateHud(ai.objectState);
		if (Player.instance == null)
			return;
		ObjectState state = Player.instance.state;
		ui.state.UpdatePlayerGauge(state.status.maxHP > 0 ? (float)state.hp / state.status.maxHP : 0f);
		ui.state.playerPoint.text = state.killpoint.ToString();
		// The score list: the members' tanks by kill points, most first.
		Server.RoomMember[] ranked = server.roomMembers.Values.Where(m => m.objectState != null).OrderByDescending(m => m.objectState.killpoint).ToArray();
		for (int i = 0; i < ui.state.points.Length; i++) {
			NGUITools.SetActive(ui.state.points[i].gameObject, i < ranked.Length);
			if (i < ranked.Length) {
				ui.state.points[i].rank.text = (i + 1).ToString();
				ui.state.points[i].name.text = ranked[i].name;
				ui.state.points[i].point.text = ranked[i].objectState.killpoint.ToString();
			}
		}
		ui.buttons.fire.GetComponent<UIInterfaceFire>().fillCount.fillAmount = state.fireAmount;
		if (isRun) {
			float played = Time.time - playStartTime;
			int seconds = Mathf.Max(0, timeLimit > 0 ? Mathf.CeilToInt(timeLimit - played) : (int)played);
			ui.state.timer.text = (seconds / 60).ToString("D2") + ":" + (seconds % 60).ToString("D2");
		}
		if (isRun && state.isAlive)
			UpdateMove(state);
	}

	// The pad's direction picks the hull's input: forward or back while it points within DiffHorizontal degrees of straight
	// up or down, a turn once it leans more than DiffVertical degrees from that axis.
	private void UpdateMove(ObjectState state) {
		Vector2 p = joystick.position;
		sbyte v = 0, h = 0;
		if (p.sqrMagnitude > 0.01f) {
			float angle = Mathf.Abs(Mathf.Atan2(p.x, p.y) * Mathf.Rad2Deg);
			GameOptionData option = GameOptionData.instance;
			if (angle < option.DiffHorizontal)
				v = 1;
			else if (angle > 180f - option.DiffHorizontal)
				v = -1;
			if (angle > option.DiffVertical && angle < 180f - option.DiffVertical)
				h = (sbyte)(p.x > 0 ? 1 : -1);
		}
		if (v != state.moveVertical || h != state.moveHorizontal || ((v != 0 || h != 0) && Time.time >= nextMoveSendTime)) {
			state.moveVertical = v;
			state.moveHorizontal = h;
			nextMoveSendTime = Time.time + MOVE_SEND_INTERVAL;
			Server.instance.P2PActiveMove(state);
		}
	}

	// The fire button: held down, the tank fires as often as it can.
	public void OnFire(bool isPressed) {
		if (Player.instance == null || !Player.instance.state.isAlive)
			return;
		Player.instance.state.isFire = isPressed;
		Server.instance.P2PActiveAttack(isPressed);
	}

	// The target button: the nearest living tank of another side.
	public void OnTarget() {
		if (Player.instance == null || !Player.instance.state.isAlive)
			return;
		ObjectState state = Player.instance.state;
		state.target = Identifiers.instance.FindNearTarget(state);
		Server.instance.P2PActiveTarget(state.target != null ? state.target.identifier : 0);
	}

	// The righting button under the overturn warning.
	public void OnErect() {
		if (Player.instance == null)
			return;
		Player.instance.state.StandErect();
		Server.instance.P2PActiveErect();
		NGUITools.SetActive(GameMode.instance.ui.erect.gameObject, false);
	}

	#endregion
}

// On a player's tank (the local one and the others'): shells of another side and rams become damage on its owner's client only,
// which tells the other peers the new hp (ActiveHit) and, at 0, the server the killer (RequestDead); the server answers Dead and,
// later, Regen. Every peer's copy stops the shell.
public partial class ActiveHelthManager : MonoBehaviour
{
	private ObjectState objectState;
	private int lastHitBulletID = -1;

	private void Awake() {
		objectState = GetComponent<ObjectState>();
	}

	private bool isMine {
		get { return Player.instance != null && Player.instance.state == objectState; }
	}

	private void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag != Shared.bullet) {
			OnTouch(col);
			return;
		}
		BulletInfo bullet = col.gameObject.GetComponent<BulletInfo>();
		if (!objectState.isAlive || bullet.shooter == null || bullet.shooter.alliance == objectState.alliance || lastHitBulletID == bullet.bulletID)
			return;
		lastHitBulletID = bullet.bulletID;
		if (!bullet.penetrate)
			Destroy(col.gameObject);
		if (!isMine)
			return;

		// The same rule as a computer tank's: front hits count half, rear hits one and a half, after the armour.
		Vector3 forward = transform.forward;
		Vector3 hitDir = objectState.model.collider.ClosestPointOnBounds(bullet.transform.position) - transform.position;
		float angle = Vector2.Angle(new Vector2(forward.x, forward.z), new Vector2(hitDir.x, hitDir.z));
		float multiply = angle < 30.0f ? 0.5f : angle > 150.0f ? 1.5f : 1.0f;
		int damage = Mathf.Max(1, (int)((bullet.damage + bullet.addDamage - objectState.status.armour) * multiply));
		Damage(damage, bullet.shooter, damage == 1 ? Defined.HitType.TICK : multiply < 1 ? Defined.HitType.FRONT : multiply > 1 ? Defined.HitType.BACK : Defined.HitType.SIDE);
	}

	// Sent by Server only to the owner of the rammed tank.
	private void OnRam(Defined.RamData rData) {
		if (objectState.isAlive)
			Damage(Mathf.Max(1, (int)(rData.rammer.status.weight * rData.power * 0.01f) - objectState.status.armour), rData.rammer, Defined.HitType.RAM);
	}

	// The damage numbers show over the tank on its owner's screen, where the damage is worked out.
	private void Damage(int damage, ObjectState attacker, Defined.HitType type = Defined.HitType.FRONT) {
		objectState.AddDamage(damage);
		objectState.hudDisplay.AddHudDamage(damage, type);
		Server.instance.P2PActiveHit(objectState.hp);
		if (objectState.isDead)
			Server.instance.RequestDead(attacker != null ? attacker.identifier : 0);
	}
}

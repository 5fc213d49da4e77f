// GameStage and ActiveHelthManager, the stage's part: pickups, bombardments, goliaths and mines on the players' tanks; the room's
// active skill on the skill button, replayed by the other peers; the scene's stage objects (headquarters and howitzers held like
// computer tanks, the golden truck) and the stage's own bombers.
using UnityEngine;

public partial class GameStage
{
	// Stage objects are held like computer tanks: aiSlot and identifier are these plus the objectIndex the map gives them.
	public const int STAGE_SLOT = 1000;
	public const int STAGE_IDENTIFIER = 100000;
	// The side of the stage's own bombers (ActiveStageBomber): no tank's, so they hit every tank under them.
	public const int STAGE_ALLIANCE = 0;
	// How far ahead of its tank a goliath sets off.
	public const float GOLIATH_DISTANCE = 5.0f;

	// The prefabs the skills and the stage's bombers spawn.
	public GameObject bombardment;
	public GameObject goliath;

	private float nextSkillTime;
	private int rewardGold, rewardCopper, rewardIron;

	// The map's headquarters and howitzers: the leader's hits, targets and fire reach the other peers' copies through their
	// aiSlots (the factory clears the room's AI list on the way back), and the computer tanks name them as targets by identifier.
	private void StartStage() {
		foreach (ObjectState state in FindObjectsOfType<ObjectState>()) {
			if (state.GetComponent<HQManager>() == null && state.GetComponent<HowitzerManager>() == null)
				continue;
			state.SetSlot(STAGE_SLOT + state.objectIndex);
			state.SendMessage("SetIdentifier", STAGE_IDENTIFIER + state.objectIndex);
			Identifiers.instance.AddObject(state.identifier, state);
			Server.instance.GetAIMember(state.slot).objectState = state;
		}
	}

	// Play starts: the golden trucks set off on their routes.
	private void PlayStage() {
		foreach (StageGoldenTruck truck in FindObjectsOfType<StageGoldenTruck>())
			truck.SendMessage("GenGoldenTruck");
	}

	// A bombing wave: the leader drops one of the stage's bombardments on every player's tank and tells the other peers.
	private void StageBomb(Defined.WaveData wave) {
		if (!wave.isBomb || !Server.instance.IsLeader())
			return;
		foreach (Server.RoomMember member in Server.instance.roomMembers.Values) {
			ObjectState state = member.objectState;
			if (state != null && state.isAlive) {
				Bombard(state.transform.position, state.transform.forward, STAGE_ALLIANCE);
				Server.instance.P2PActiveStageBomber(state.transform.position, state.transform.forward);
			}
		}
	}

	// Another peer's stage bomber, or another player's skill replayed here.
	private void OnStageEvent(Server.MatchEvent e) {
		Server.RoomMember member;
		if (e.type == Server.MatchEventType.ME_STAGEBOMBER)
			Bombard(e.pos, e.dir, STAGE_ALLIANCE);
		else if (Server.instance.roomMembers.TryGetValue(e.remote, out member) && member.objectState != null && ActiveSkillTable.instance.GetItem(member.skill) != null)
			UseSkill(member.objectState, ActiveSkillTable.instance.GetItem(member.skill));
	}

	private GameObject Bombard(Vector3 pos, Vector3 dir, int alliance) {
		GameObject bomb = Instantiate(bombardment, pos, Quaternion.LookRotation(dir)) as GameObject;
		bomb.SendMessage("SetAlliance", alliance);
		return bomb;
	}

	// The skill button: the room's chosen skill, once the tank has collected its points and the skill has cooled down.
	// Bombardment and goliath go at the target, the nearest enemy when none is chosen.
	public void OnSkill() {
		ActiveSkillTable.Item skill = ActiveSkillTable.instance.GetItem(ServerData.instance.selectSkill);
		if (Player.instance == null || skill == null || !isRun)
			return;
		ObjectState state = Player.instance.state;
		if (!state.isAlive || state.skillPoint < skill.point || Time.time < nextSkillTime)
			return;
		bool isAimed = skill.skillType == Defined.ActiveSkillType.BOMBARDMENT || skill.skillType == Defined.ActiveSkillType.GOLIATH;
		if (isAimed && state.target == null)
			OnTarget();
		if (isAimed && state.target == null)
			return;
		nextSkillTime = Time.time + skill.coolTime;
		state.ConsumeSkillPoint(skill.point);
		UseSkill(state, skill);
		Server.instance.P2PActiveSkill();
	}

	// A skill's effect on every peer; hp and buffs change on the user's own client, which tells the others (ActiveHeal, ActiveBuff).
	private void UseSkill(ObjectState user, ActiveSkillTable.Item skill) {
		bool isMine = Player.instance != null && user == Player.instance.state;
		switch (skill.skillType) {
		case Defined.ActiveSkillType.BOMBARDMENT:
			if (user.target != null) {
				GameObject bomb = Bombard(user.target.transform.position, user.transform.forward, user.alliance);
				bomb.SendMessage("SetShooter", user);
				bomb.SendMessage("SetDamage", skill.value);
			}
			break;
		case Defined.ActiveSkillType.GOLIATH:
			if (user.target != null) {
				GameObject go = Instantiate(goliath, user.transform.position + user.transform.forward * GOLIATH_DISTANCE, user.transform.rotation) as GameObject;
				go.SendMessage("SetDamage", skill.value);
				go.GetComponent<GoliathManager>().Run(user.target.gameObject, user);
			}
			break;
		case Defined.ActiveSkillType.REPAIR:
			if (isMine && user.Heal(skill.value))
				Server.instance.P2PActiveHeal(user.hp);
			break;
		case Defined.ActiveSkillType.NOS:
			if (isMine)
				Nos(user);
			break;
		}
	}

	// The boost: the NOS buff's speed and the tank's nos exhaust for its time, told to the other peers.
	public static void Nos(ObjectState state) {
		Defined.BuffInfo buff = InstanceBuffTable.instance.GetNosBuff();
		state.AddBuff(buff);
		state.SendMessage("StartNos", buff.time);
		Server.instance.P2PActiveBuff(InstanceBuffTable.NOS_BUFF_INDEX);
	}

	// The metal and gold the player picked up in this match, on the HUD.
	public void AddReward(Defined.DropItemType type, int value) {
		UIInterfaceMainState.Reward ui = GameMode.instance.ui.state.reward;
		switch (type) {
		case Defined.DropItemType.COPPER: ui.copper.text = (rewardCopper += value).ToString(); break;
		case Defined.DropItemType.IRON: ui.iron.text = (rewardIron += value).ToString(); break;
		case Defined.DropItemType.GOLD: ui.gold.text = (rewardGold += value).ToString(); break;
		}
	}
}

// A player's tank and the stage: what it drives into (items, mines) and what hits it besides shells and rams (bombardments,
// goliaths, mines). Every peer's copy sets off the mine or takes the item; only the owner's client applies the effect.
public partial class ActiveHelthManager
{
	private void OnTouch(Collider col) {
		if (col.gameObject.tag == Shared.mine)
			col.SendMessage("OnActive", gameObject);
		else if (col.GetComponent<DropItemInfo>() != null)
			col.SendMessage("OnPickItem", gameObject);
	}

	private void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag != Shared.goliath)
			return;
		GoliathManager manager = col.gameObject.GetComponent<GoliathManager>();
		if (manager.isRun && manager.alliance != objectState.alliance)
			col.gameObject.SendMessage("TouchGoliath", gameObject);
	}

	// The item has reached the tank: heal (the others hear the hp), skill points, the boost, or metal and gold for the server.
	private void OnPickItem(DropItemInfo item) {
		if (!isMine)
			return;
		switch (item.type) {
		case Defined.DropItemType.HEAL_KEAT:
			if (objectState.Heal(DropItemTable.instance.GetItem(item.type).value))
				Server.instance.P2PActiveHeal(objectState.hp);
			break;
		case Defined.DropItemType.SKILL_POINT:
			objectState.AddSkillPoint(DropItemTable.instance.GetItem(item.type).value);
			break;
		case Defined.DropItemType.NOS:
			GameStage.Nos(objectState);
			break;
		case Defined.DropItemType.COPPER:
		case Defined.DropItemType.IRON:
		case Defined.DropItemType.GOLD:
			Server.instance.RequestGetRewardItem((int)item.type, item.value);
			GameMode.instance.stage.AddReward(item.type, item.value);
			break;
		}
	}

	// As on a computer tank: bombardments and goliaths after the armour (at least 1), mines in full.
	private void OnBombardment(BombardmentInfo info) {
		if (isMine && objectState.isAlive && objectState.alliance != info.alliance)
			Damage(Mathf.Max(1, info.demage - objectState.status.armour), info.shooter);
	}

	private void TouchGoliath(GoliathInfo info) {
		if (isMine && objectState.isAlive)
			Damage(Mathf.Max(1, info.demage - objectState.status.armour), info.shooter);
	}

	private void TouchMine(MineInfo info) {
		if (isMine && objectState.isAlive)
			Damage(info.damage, null);
	}
}

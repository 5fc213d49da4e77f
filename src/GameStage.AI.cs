// GameStage, the computer tanks: built from the server's AI messages (the room's AI slots, the waves of raid and campaign), placed by
// Regen or at their wave's spawn points, ended by AIDead; the leader runs them (AIManager) and every peer follows its messages.
using System.Collections.Generic;
using UnityEngine;

public partial class GameStage
{
	// Units between the tanks of one wave group, side by side across their spawn point's facing.
	public const float WAVE_SPACING = 8.0f;
	// The shell of a wave's computer tank: the APC table names none.
	public const string APC_BULLET = "shell_small";

	// The spawn points of the waves' groups, indexed by WaveInfo.genGroup.
	public GenManager[] waveGens;
	// Routes laid out by the map, indexed by WaveInfo.genGroup: a group with one (its points are the route's children, in order)
	// drives along it instead of hunting (just-move).
	public Transform[] waveRoutes;

	// The slots of UpdateAIPlayer (a TankTable index) and UpdateAIInfo (an APC index) whose tank UpdateAIIdentifier builds.
	private Dictionary<int, int> roomAITypes = new Dictionary<int, int>();
	private Dictionary<int, int> waveAITypes = new Dictionary<int, int>();
	// The wave tanks built since the last UpdateWaveInfo, in the order the server sent them: its groups in order.
	private List<ObjectState> newWaveAIs = new List<ObjectState>();

	private void OnAIEvent(Server.MatchEvent e) {
		Server server = Server.instance;
		switch (e.type) {
		case Server.MatchEventType.ME_AIPLAYER:
			roomAITypes[e.a] = e.b;
			break;
		case Server.MatchEventType.ME_AIINFO:
			waveAITypes[e.a] = ((Defined.AIInfo)e.data).type;
			break;
		case Server.MatchEventType.ME_AIIDENTIFIER: {
			Server.AIMember ai = server.GetAIMember(e.a);
			bool isWave = waveAITypes.ContainsKey(e.a);
			if (ai.objectState != null || !(isWave || roomAITypes.ContainsKey(e.a)))
				break;
			ai.objectState = CreateAI(e.a, e.b, isWave ? waveAITypes[e.a] : roomAITypes[e.a], isWave);
			if (isWave)
				newWaveAIs.Add(ai.objectState);
			break;
		}
		case Server.MatchEventType.ME_AIDEAD: {
			Server.AIMember ai;
			if (server.aiMembers.TryGetValue(e.a, out ai) && ai.objectState != null)
				AIDead(ai.objectState, Identifiers.instance.GetObject(e.b), waveAITypes.ContainsKey(e.a));
			break;
		}
		}
	}

	// A computer tank as CreateTank builds a player's, with the AI's parts in the order their Awakes need (AIManager before
	// AIHelthManager), its status at the room's AI rank (SetRank) and its HUD; registered under its identifier.
	private ObjectState CreateAI(int slot, int identifier, int type, bool isWave) {
		Server server = Server.instance;
		TankTable.Item tank = isWave ? null : TankTable.instance.GetItem(type);
		string modelType = isWave ? APCTable.instance.GetItem(type).type : tank.type;

		GameObject root = new GameObject(modelType);
		root.AddComponent<Rigidbody>().useGravity = false;
		GameObject model = Instantiate(Resources.Load("Model/" + modelType, typeof(GameObject))) as GameObject;
		model.name = modelType;
		model.transform.parent = root.transform;
		model.transform.localPosition = Vector3.zero;
		model.transform.localRotation = Quaternion.identity;

		ObjectState state = root.AddComponent<ObjectState>();
		state.model = model;
		state.bullet = Resources.Load("Bullet/" + (isWave ? APC_BULLET : tank.bulletType), typeof(GameObject)) as GameObject;
		if (!isWave)
			state.size = tank.size;
		state.objectIndex = type;
		state.SetSlot(slot);
		state.SendMessage("SetIdentifier", identifier);
		state.SendMessage("SetAlliance", AIAlliance(slot, isWave));
		root.AddComponent<AIManager>();
		root.AddComponent<Seeker>();
		root.AddComponent<AIMoveManager>();
		root.AddComponent<UserAttackManager>();
		root.AddComponent<AIHelthManager>();
		root.AddComponent<AITransmitState>();
		root.AddComponent<AIReceiveState>();
		root.AddComponent<AIRankManager>();
		state.SendMessage("SetRank", (Defined.TankRank)server.aiRank);
		Identifiers.instance.AddObject(identifier, state);
		CreateHud(state, isWave ? StringTable.instance.GetString(modelType) : Shared.GetAIName(AINumber(slot)));
		return state;
	}

	// The room panel's number of an AI slot: its place among the room's AI slots.
	private int AINumber(int slot) {
		int number = 0;
		foreach (int aiSlot in roomAITypes.Keys)
			if (aiSlot <= slot)
				number++;
		return number;
	}

	// A room AI's side is its slot's, as for a player (Alliance); the waves are the players' enemy.
	private static int AIAlliance(int slot, bool isWave) {
		if (isWave)
			return Shared.ALLIANCE_BLUE + 1;
		switch (Server.instance.currentPlayType) {
		case Server.PlayType.PT_Team4: return slot % 2 + 1;
		case Server.PlayType.PT_FreeForAll8: return slot + 1;
		default: return Shared.ALLIANCE_BLUE;
		}
	}

	// The wave's tanks, built from the UpdateAIInfo before it, go to their groups' spawn points side by side at the group's rank;
	// a group with a route drives it. A cleared wave's reward shows first.
	private void OnWaveInfo(Defined.WaveData data) {
		if (data.isShowReward)
			ShowClear(data.gold, data.metal);
		int next = 0;
		foreach (Defined.WaveInfo info in data.waves) {
			GenManager gen = waveGens[info.genGroup % waveGens.Length];
			Transform route = waveRoutes != null && info.genGroup < waveRoutes.Length ? waveRoutes[info.genGroup] : null;
			for (int n = 0; n < info.count && next < newWaveAIs.Count; n++) {
				ObjectState state = newWaveAIs[next++];
				state.SendMessage("SetRank", info.rank);
				state.transform.position = gen.GetPosition() + gen.GetRotation() * Vector3.right * (WAVE_SPACING * (n - (info.count - 1) * 0.5f));
				state.transform.rotation = gen.GetRotation();
				if (route != null && route.childCount > 0) {
					List<Vector3> path = new List<Vector3>();
					foreach (Transform point in route)
						path.Add(point.position);
					state.SendMessage("SetJustMove");
					state.SendMessage("SetPath", path);
				}
			}
		}
		newWaveAIs.Clear();
	}

	// The server's word on a computer tank's death: one still alive here dies now, the killer scores; a wave's wreck is removed
	// (a room AI's waits for its Regen), and the local player's marker leaves it first.
	private void AIDead(ObjectState deader, ObjectState killer, bool isWave) {
		if (deader.isAlive)
			deader.SendMessage("Damage", deader.hp);
		if (killer != null && killer.alliance != deader.alliance)
			killer.killpoint++;
		if (isWave && deader.GetComponent<TankDestroyer>() == null) {
			deader.gameObject.AddComponent<TankDestroyer>();
			if (Player.instance != null && Player.instance.state.target == deader) {
				Player.instance.state.target = null;
				Player.instance.ResetTargetPoint();
			}
		}
	}
}

// On a computer tank: SetRank gives it the status of its type at that rank and full hp. An APC has its own row per rank; a tank
// has its table status with each part reinforced once per rank above the lowest, as the factory adds the reinforces.
public class AIRankManager : MonoBehaviour
{
	private void SetRank(Defined.TankRank rank) {
		ObjectState state = GetComponent<ObjectState>();
		if (APCTable.instance.GetItem(state.objectIndex) != null) {
			state.status = APCStatusTable.instance.GetStatus(state.objectIndex, rank).Copy();
		} else {
			Defined.TankInfo tank = new Defined.TankInfo { type = state.objectIndex };
			foreach (ReinforcePartTable.Item part in ReinforcePartTable.instance.items)
				tank.reinforces.Add(new Defined.TankReinforce { index = part.index, level = (int)rank + 1 });
			state.status = GameStage.TankStatus(tank, null);
		}
		state.hp = state.status.maxHP;
	}
}

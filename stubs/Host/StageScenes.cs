// The match's stage parts: the drop, bombardment, goliath and golden-truck prefabs, the skill button, and the campaign maps'
// stage objects (headquarters, howitzer, mines, golden-truck route, move-clear area); the room's skill shop buttons.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static readonly string[] s_items = { "Lifepoint", "Skillpoint", "Nos", "Candy", "Pumpkin", "Copper", "Iron", "Gold" };
		static readonly Defined.DropItemType[] s_itemTypes = {
			Defined.DropItemType.HEAL_KEAT, Defined.DropItemType.SKILL_POINT, Defined.DropItemType.NOS, Defined.DropItemType.CANDY,
			Defined.DropItemType.PUMPKIN, Defined.DropItemType.COPPER, Defined.DropItemType.IRON, Defined.DropItemType.GOLD };

		static void RegisterStage()
		{
			for (int i = 0; i < s_items.Length; i++) {
				Defined.DropItemType type = s_itemTypes[i];
				EngineHost.RegisterResource("Match/Item" + s_items[i], go => Item(go, type));
			}
			EngineHost.RegisterResource("Match/Bombardment", go => {
				BombardmentInfo info = go.AddComponent<BombardmentInfo>();
				info.radius = 8f;
				info.delay = 2f;
				info.demage = 150;
				go.AddComponent<AudioSource>();
				BombardmentManager bm = go.AddComponent<BombardmentManager>();
				bm.playerMarkPrefab = new GameObject("PlayerMark");
				bm.enemyMarkPrefab = new GameObject("EnemyMark");
			});
			EngineHost.RegisterResource("Match/Goliath", go => {
				go.tag = Shared.goliath;
				GoliathInfo info = go.AddComponent<GoliathInfo>();
				info.speed = 4f;
				info.rotateSpeed = 3f;
				info.demage = 200;
				Box(go, new Vector3(1.5f, 1.5f, 2f), false);
				go.AddComponent<Rigidbody>().isKinematic = true;
				go.AddComponent<ObjectDestroyer>();
				GameObject model = new GameObject("model");
				model.transform.SetParent(go.transform, false);
				model.AddComponent<AnimationEventReceiver>().target = go;
				model.AddComponent<DeathClip>();
				go.AddComponent<GoliathManager>().model = model;
			});
			EngineHost.RegisterResource("Match/GoldenTruck", go => {
				go.tag = Shared.goldenTruck;
				Box(go, new Vector3(2f, 2f, 4f), false);
				go.AddComponent<Rigidbody>().isKinematic = true;
				go.AddComponent<GoldenTruckInfo>();
				go.AddComponent<GoldenTruckManager>();
			});
		}

		// A pickup: its kind and lifetime, and a trigger standing up from the ground where it lands.
		static void Item(GameObject go, Defined.DropItemType type)
		{
			DropItemInfo info = go.AddComponent<DropItemInfo>();
			info.type = type;
			info.activeTime = 30f;
			go.AddComponent<DropItemManager>();
			Box(go, new Vector3(2f, 3f, 2f), true);
		}

		// A box standing on the object's ground point.
		static BoxCollider Box(GameObject go, Vector3 size, bool isTrigger)
		{
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.center = new Vector3(0f, size.y / 2, 0f);
			box.size = size;
			box.isTrigger = isTrigger;
			return box;
		}

		// Every map: the drops, the skills' prefabs and the skill button; the campaign maps: their stage objects.
		static void Stage(string map)
		{
			for (int i = 0; i < s_items.Length; i++)
				typeof(Shared).GetField("item" + s_items[i]).SetValue(null, Load("Match/Item" + s_items[i]));
			Shared.goldenTruckObject = Load("Match/GoldenTruck");
			GameStage stage = Object.FindObjectOfType<GameStage>();
			GameMode gm = Object.FindObjectOfType<GameMode>();
			stage.bombardment = Load("Match/Bombardment");
			stage.goliath = Load("Match/Goliath");

			// The skill button: hidden until the chosen skill shows on it; its charge and the uses ready.
			GameObject skillA = gm.ui.buttons.skillA = Obj("SkillA", gm.transform, false);
			EventDelegate.Add(On<UIButton>(skillA).onClick, stage.OnSkill);
			SkillButtonManager sb = Add<SkillButtonManager>("SkillButton", gm.transform, false);
			sb.button = skillA;
			sb.uiSkill = Add<UIInterfaceSkill>("Skill", skillA.transform);
			sb.uiSkill.activeCount = Many<UISprite>(3, "Active", sb.uiSkill.transform);
			stage.playerHud = new GameObject[] { gm.ui.radar.gameObject, sb.gameObject };
			if (!map.StartsWith("campaign"))
				return;

			// The players' headquarters behind the south row, the enemy howitzer in the middle (its range short of the rows); their
			// status is their APC rows' at the room's AI rank.
			ObjectState hq = StageObject("HQ", "hq", new Vector3(500f, 0f, 400f), Shared.ALLIANCE_BLUE, 503);
			hq.gameObject.AddComponent<HQManager>();
			ObjectState hw = StageObject("Howitzer", "bunker", new Vector3(500f, 0f, 500f), Shared.ALLIANCE_BLUE + 1, 504);
			hw.gameObject.AddComponent<UserAttackManager>();
			BunkerBulletInfo shell = hw.model.AddComponent<BunkerBulletInfo>();
			shell.bullet = Load("Bullet/shell_medium");
			hw.gameObject.AddComponent<HowitzerManager>().bullet = shell.bullet;

			// Mines on the ground, one ahead of the first spawn point.
			Vector3[] mines = { new Vector3(495f, 0f, 432f), new Vector3(460f, 0f, 470f), new Vector3(540f, 0f, 470f) };
			for (int i = 0; i < mines.Length; i++) {
				GameObject m = Obj("Mine" + i, null);
				m.tag = Shared.mine;
				m.transform.position = mines[i];
				m.AddComponent<MineInfo>().damage = 150;
				m.AddComponent<MineManager>();
				Box(m, new Vector3(2f, 3f, 2f), true);
			}

			// The golden truck's start and its route.
			StageGoldenTruck route = Obj("GoldenTruckRoute", null).AddComponent<StageGoldenTruck>();
			route.gen = Obj("TruckGen", route.transform).AddComponent<GenManager>();
			route.gen.transform.position = new Vector3(400f, 0f, 600f);
			Vector3[] ways = { new Vector3(400f, 0f, 610f), new Vector3(410f, 0f, 610f), new Vector3(410f, 0f, 620f) };
			route.wayPoints = new WayPoint[ways.Length];
			for (int i = 0; i < ways.Length; i++) {
				route.wayPoints[i] = Obj("WayPoint" + i, route.transform).AddComponent<WayPoint>();
				route.wayPoints[i].transform.position = ways[i];
				Box(route.wayPoints[i].gameObject, new Vector3(2f, 6f, 2f), true);
			}

			// The move-clear area, a short drive east of the south row.
			GameObject clear = Obj("MoveClear", null);
			clear.transform.position = new Vector3(550f, 0f, 440f);
			clear.AddComponent<MoveClearTrigger>();
			Box(clear, new Vector3(10f, 6f, 10f), true);
		}

		// A stage object held like a computer tank: its state (its APC index and side), the AI parts, and its model.
		static ObjectState StageObject(string name, string model, Vector3 pos, int alliance, int index)
		{
			GameObject go = Obj(name, null);
			go.transform.position = pos;
			go.AddComponent<Rigidbody>().isKinematic = true;
			ObjectState state = go.AddComponent<ObjectState>();
			state.model = Obj(model, go.transform);
			TankModel(state.model);
			state.alliance = alliance;
			state.objectIndex = index;
			go.AddComponent<AIManager>();
			go.AddComponent<AIHelthManager>();
			go.AddComponent<AITransmitState>();
			go.AddComponent<AIReceiveState>();
			go.AddComponent<AIRankManager>();
			return state;
		}

		// The room's skill shop: each skill's button under an object named by its place in the skill table, as SelectActiveSkill reads.
		static void RoomSkills(FactoryUICommand fc)
		{
			EngineHost.FillPlaceholders(fc.ui.room);
			UIInterfaceSkillButton[] btns = { fc.ui.room.shop.btn1, fc.ui.room.shop.btn2, fc.ui.room.shop.btn3 };
			for (int i = 0; i < btns.Length; i++) {
				btns[i].gameObject.name = i.ToString();
				EventDelegate.Add(btns[i].image.gameObject.AddComponent<UIButton>().onClick, fc.SelectActiveSkill);
			}
		}
	}

	// A model's death clip: its end event goes through the model's AnimationEventReceiver.
	public class DeathClip : MonoBehaviour
	{
		void Dead()
		{
			GetComponent<AnimationEventReceiver>().OnEnd();
		}
	}
}

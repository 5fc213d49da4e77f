// The map scenes (the map table's types and "trainingcenter") and the match's prefabs: GameMode with its HUD, the GameStage with its spawn points, a flat terrain, the main camera, the move pad; tank models, shells, HUD widgets and effects.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// Scene name and its number of spawn points (the game server's [MapGen] rows agree).
		static readonly KeyValuePair<string, int>[] s_maps = {
			new KeyValuePair<string, int>("desert", 8),
			new KeyValuePair<string, int>("snowfield", 8),
			new KeyValuePair<string, int>("campaign_1", 4),
			new KeyValuePair<string, int>("campaign_2", 4),
			new KeyValuePair<string, int>("trainingcenter", 4),
		};

		// Models of the TankTable and APCTable types; the shells of TankTable.bulletType.
		static readonly string[] s_models = { "m4", "cromwell", "panzer4", "t34", "panzer1b3t", "apc_truck", "apc_halftrack" };
		static readonly string[] s_bullets = { "shell_small", "shell_medium" };

		static void RegisterMaps()
		{
			foreach (KeyValuePair<string, int> map in s_maps) {
				int gens = map.Value;
				string name = map.Key;
				EngineHost.RegisterScene(map.Key, () => Make(() => { Map(gens); Stage(name); }));
			}
			RegisterStage();
			foreach (string type in s_models)
				EngineHost.RegisterResource("Model/" + type, TankModel);
			foreach (string type in s_bullets)
				EngineHost.RegisterResource("Bullet/" + type, Bullet);
			EngineHost.RegisterResource("Match/HudDisplay", go => {
				EngineHost.FillPlaceholders(go.AddComponent<UIInterfaceHudDisplay>());
				go.AddComponent<UIFollowTarget>();
			});
			EngineHost.RegisterResource("Match/HudInfo", go => {
				UIInterfaceHudInfo info = go.AddComponent<UIInterfaceHudInfo>();
				info.ft = go.AddComponent<UIFollowTarget>();
				EngineHost.FillPlaceholders(info);
			});
			EngineHost.RegisterResource("Match/TargetPoint", go => {
				TargetpointAnimation ta = go.AddComponent<TargetpointAnimation>();
				ta.targetPointPrefabs = new GameObject[3];
				for (int i = 0; i < 3; i++)
					ta.targetPointPrefabs[i] = new GameObject("TargetLevel" + i);
			});
			foreach (string p in new[] { "MoveParticle", "NosParticle", "WaterParticle", "SmokeParticle", "DestroyParticle" })
				EngineHost.RegisterResource("Match/" + p, go => go.AddComponent<ParticleEmitter>());
			EngineHost.RegisterResource("Match/RangeView", null);
			EngineHost.RegisterResource("Match/RadarPoint", go => go.AddComponent<UISprite>());
		}

		static GameObject Load(string path)
		{
			return Resources.Load(path) as GameObject;
		}

		// A tank's model: the tagged box the hits, rams and searches find, the turret with its muzzle, the recoiling barrel.
		static void TankModel(GameObject go)
		{
			go.tag = Shared.body;
			go.layer = 8;
			go.AddComponent<ModelLook>();
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.center = new Vector3(0f, 1f, 0f);
			box.size = new Vector3(3f, 2f, 6f);
			Transform turret = new GameObject("turret0").transform;
			turret.SetParent(go.transform, false);
			turret.localPosition = new Vector3(0f, 2f, 0f);
			Transform barrel = new GameObject("barrel").transform;
			barrel.SetParent(turret, false);
			barrel.gameObject.AddComponent<TurretRebound>();
			Transform canon = new GameObject("canon").transform;
			canon.SetParent(turret, false);
			canon.localPosition = new Vector3(0f, 0f, 3.5f);
		}

		// A straight shell: a small trigger that flies forward, tagged for the hit tests.
		static void Bullet(GameObject go)
		{
			go.tag = Shared.bullet;
			BulletInfo info = go.AddComponent<BulletInfo>();
			info.speed = 100f;
			info.rebound = 1000f;
			go.AddComponent<BulletLineUpdater>();
			go.AddComponent<BoxCollider>().isTrigger = true;
			go.AddComponent<Rigidbody>().isKinematic = true;
		}

		static void Map(int gens)
		{
			Shared.moveParticle = Load("Match/MoveParticle");
			Shared.nosParticle = Load("Match/NosParticle");
			Shared.waterParticle = Load("Match/WaterParticle");
			Shared.tankSmokeParticle = Load("Match/SmokeParticle");
			Shared.tankDestoryParticle = Load("Match/DestroyParticle");
			Shared.hudDisplay = Load("Match/HudDisplay");
			Shared.hudInfo = Load("Match/HudInfo");
			Shared.rangeView = Load("Match/RangeView");
			Shared.targetPoint = Load("Match/TargetPoint");
			Shared.uiRadarPoint = Load("Match/RadarPoint");

			// A flat 1000 x 1000 ground; shells that reach it burst there.
			GameObject ground = Obj("Terrain", null);
			ground.layer = 9;
			Terrain terrain = ground.AddComponent<Terrain>();
			ground.AddComponent<TerrainCollider>().terrainData = terrain.terrainData;
			ground.AddComponent<MapBulletCollision>();

			GameObject cam = Obj("Main Camera", null);
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<CameraManager>();

			Transform root = Obj("UI Root", null).transform;
			UIRoot uiRoot = root.gameObject.AddComponent<UIRoot>();
			Camera uiCamera = Obj("UICamera", root).AddComponent<Camera>();
			uiCamera.orthographic = true;
			uiCamera.orthographicSize = 1f;
			On<HUDRoot>(Obj("HUDRoot", root));

			GameMode gm = Add<GameMode>("GameMode", root);
			gm.uiCamera = uiCamera;
			GameMode.GameUI ui = gm.ui = new GameMode.GameUI();
			Transform t = gm.transform;
			ui.pause = Add<UIWidget>("Pause", t, false);
			ui.erect = Add<UIWidget>("Erect", t, false);
			ui.miniResult = Add<UIInterfaceMiniResult>("MiniResult", t, false);
			ui.radar = Add<UIInterfaceRadar>("Radar", t, false);
			ui.radar.points = new List<UISprite>();
			ui.state = Add<UIInterfaceMainState>("State", t);
			ui.state.points = Many<UIInterfacePointNotice>(8, "Point", ui.state.transform);
			ui.room = Add<UIInterfaceGameRoom>("Room", t);
			ui.room.members = Many<UIInterfaceRoomMember>(8, "Member", ui.room.transform);
			ui.buttons = new GameMode.UIInterfaceGameButtons { fire = Add<UIInterfaceFire>("Fire", t).gameObject };
			UIInterfaceGameResult result = ui.result = Add<UIInterfaceGameResult>("Result", t, false);
			result.rewardGoldItems = new UIInterfaceGameResult.RewardItem[3];
			for (int i = 0; i < 3; i++)
				result.rewardGoldItems[i] = new UIInterfaceGameResult.RewardItem { label = Add<UILabel>("GoldLabel" + i, result.transform), value = Add<UILabel>("GoldValue" + i, result.transform) };
			result.rewardMetalItems = new UIInterfaceGameResult.MetalReward[4];
			for (int i = 0; i < 4; i++)
				result.rewardMetalItems[i] = new UIInterfaceGameResult.MetalReward { image = Add<UISprite>("MetalImage" + i, result.transform), value = Add<UILabel>("MetalValue" + i, result.transform) };
			result.mvp = new UIInterfaceGameResult.Mvp { items = new UIInterfaceGameResult.MvpItem[3] };
			for (int i = 0; i < 3; i++) {
				UIWidget w = Add<UIWidget>("Mvp" + i, result.transform);
				result.mvp.items[i] = new UIInterfaceGameResult.MvpItem { widget = w, picture = Add<UISprite>("Picture", w.transform), name = Add<UILabel>("Name", w.transform) };
			}
			result.cam = new UIInterfaceGameResult.Campain { stars = Many<UISprite>(3, "Star", result.transform) };
			// The buttons' callbacks, as the scene wires them.
			EventDelegate.Add(Add<UIButton>("PauseButton", t).onClick, gm.PauseGame);
			EventDelegate.Add(Add<UIButton>("ResumeButton", ui.pause.transform).onClick, gm.ResumeGame);
			EventDelegate.Add(Add<UIButton>("LeaveButton", ui.pause.transform).onClick, gm.LeaveRoom);
			EventDelegate.Add(Add<UIButton>("OkButton", result.transform).onClick, gm.LeaveGame);
			EventDelegate.Add(Add<UIButton>("CameraButton", t).onClick, gm.ChangeCamera);

			GameStage stage = Add<GameStage>("GameStage", null);
			stage.gameObject.tag = "GameStage";
			stage.playerHud = new GameObject[] { ui.radar.gameObject };
			stage.gens = new GenManager[gens];
			// The spawn points in two rows 150 units apart (beyond every turret's range), facing each other: the even ones (team 0)
			// to the south, the odd ones to the north, 10 units apart in a row.
			for (int i = 0; i < gens; i++) {
				GenManager g = Add<GenManager>("Gen" + i, stage.transform);
				g.transform.position = new Vector3(500f + 10f * (i / 2 - (gens / 2 - 1) * 0.5f), 0f, i % 2 == 0 ? 425f : 575f);
				g.transform.rotation = Quaternion.Euler(0f, i % 2 == 0 ? 0f : 180f, 0f);
				stage.gens[i] = g;
			}
			WaveGens(stage);
			ui.buttons.target = Add<UIButton>("Target", t).gameObject;
			EventDelegate.Add(ui.buttons.target.GetComponent<UIButton>().onClick, stage.OnTarget);
			EventDelegate.Add(On<UIButton>(ui.erect.gameObject).onClick, stage.OnErect);

			// The move pad: a screen-space touch area (no scale, its pixel inset only) around the follower sprite.
			VirtualJoystick pad = stage.joystick = Add<VirtualJoystick>("Joystick", root);
			pad.transform.localScale = Vector3.zero;
			pad.root = uiRoot;
			pad.uiCamera = uiCamera;
			pad.follower = Add<UISprite>("Follower", root);
			pad.follower.width = pad.follower.height = 160;
			pad.follower.transform.position = new Vector3(-1.2f, -0.6f, 0f);
		}
	}

	public static partial class Scenes
	{
		// The computer tanks' waves: two groups' spawn points 20 units from the middle (group 0 north of it, in range of the south
		// row, group 1 east), each facing the middle; group 1 drives a route of two points through the middle.
		static void WaveGens(GameStage stage)
		{
			stage.waveGens = new GenManager[2];
			Transform route = Obj("Route1", stage.transform).transform;
			Obj("Point0", route).transform.position = new Vector3(500f, 2f, 500f);
			Obj("Point1", route).transform.position = new Vector3(440f, 2f, 500f);
			stage.waveRoutes = new Transform[] { null, route };
			for (int i = 0; i < 2; i++) {
				GenManager g = Add<GenManager>("WaveGen" + i, stage.transform);
				float a = 180f + 90f * i;
				g.transform.position = new Vector3(500f, 0f, 500f) + Quaternion.Euler(0f, a, 0f) * new Vector3(0f, 0f, -20f);
				g.transform.rotation = Quaternion.Euler(0f, a, 0f);
				stage.waveGens[i] = g;
			}
		}
	}

	// The model's look: the factory greys out a tank not owned (Locked) and shows the others plainly (Default), as does a revival.
	public class ModelLook : MonoBehaviour
	{
		public bool isLocked;

		void Default()
		{
			isLocked = false;
		}

		void Locked()
		{
			isLocked = true;
		}
	}
}

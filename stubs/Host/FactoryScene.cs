// The "factory" scene: FactoryUICommand with its menus, tutorials and the named children its code looks up.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void Factory()
		{
			Transform root = Obj("UI Root", null).transform;
			root.gameObject.AddComponent<UIRoot>();
			FactoryUICommand fc = Add<FactoryUICommand>("FactoryUICommand", root);
			Transform t = fc.transform;
			fc.blindSpotTrans = Obj("BlindSpot", null).transform;
			fc.spotTrans = Obj("Spot", null).transform;

			FactoryUICommand.TutorialUI tu = fc.tutorial = new FactoryUICommand.TutorialUI();
			tu.tank = Tutorial(fc, "Tank");
			tu.lab = Tutorial(fc, "Lab");
			tu.crew = Tutorial(fc, "Crew", "card", "crew", "board");
			tu.lobby = Tutorial(fc, "Lobby");
			tu.activeSkill = Tutorial(fc, "ActiveSkill");

			FactoryUICommand.FactoryUI ui = fc.ui = new FactoryUICommand.FactoryUI();
			ui.room = Add<UIInterfaceFactoryRoom>("Room", t, false);
			foreach (string child in new[] { "Info", "Skill", "Chat" })
				Obj(child, ui.room.transform);

			// Options: the toggles' names are read by the callbacks.
			UIInterfaceFactoryOptionState op = ui.option = Add<UIInterfaceFactoryOptionState>("Option", t, false);
			op.music = new UIInterfaceFactoryOptionState.MusicState {
				on = Toggle("MusicToggleOn", op.transform, fc.OptionMusicStateOn, 1),
				off = Toggle("MusicToggleOff", op.transform, fc.OptionMusicStateOff, 1),
			};
			op.graphic = new UIInterfaceFactoryOptionState.GraphicState {
				low = Toggle("GraphicLow", op.transform, fc.OptionGraphicState, 2),
				mid = Toggle("GraphicMid", op.transform, fc.OptionGraphicState, 2),
				high = Toggle("GraphicHigh", op.transform, fc.OptionGraphicState, 2),
			};
			op.alram = new UIInterfaceFactoryOptionState.AlarmState {
				on = Toggle("AlarmOn", op.transform, fc.OptionAlarmState, 5), off = Toggle("AlarmOff", op.transform, null, 5),
			};
			op.vibrate = new UIInterfaceFactoryOptionState.VibrateState {
				on = Toggle("VibrateOn", op.transform, fc.OptionVibrateState, 6), off = Toggle("VibrateOff", op.transform, null, 6),
			};
			op.sound = new UIInterfaceFactoryOptionState.SoundState { slider = Add<UISlider>("SoundSlider", op.transform) };
			EventDelegate.Add(op.sound.slider.onChange, fc.OptionSoundState);
			op.pad = new UIInterfaceFactoryOptionState.PadState { list = Popup("Pad", op.transform, fc.OptionPadState) };
			op.cam = new UIInterfaceFactoryOptionState.CameraState { list = Popup("Camera", op.transform, fc.OptionCamState) };
			op.lang = new UIInterfaceFactoryOptionState.LanguageSelect { list = Popup("Language", op.transform, fc.OptionLanguageSelect) };

			// The screens as their prefabs come, then the rows and slots that a scene gives its arrays.
			EngineHost.FillPlaceholders(fc);
			// A list row's button: the callback reads the row from the button's parent's name.
			EventDelegate.Add(ui.tankState.list.sample.item.onClick, fc.SelectTankItem);
			// The tank effects the scene hands to Shared.
			Shared.tankTankPurchaseParticle = Resources.Load("Effect/TankPurchase") as GameObject;
			Shared.tankRepairParticle = Resources.Load("Effect/TankRepair") as GameObject;
			// One robot arm: its one-second clip reports its start and end through an AnimationEventReceiver.
			RobotArm arm = Add<RobotArm>("Arm", ui.main.robotArmsAnim.transform);
			AnimationClip work = new AnimationClip { name = "work", length = 1f, events = new[] {
				new AnimationEvent { functionName = "OnStart", time = 0f }, new AnimationEvent { functionName = "OnEnd", time = 1f } } };
			Animation anim = arm.gameObject.AddComponent<Animation>();
			anim.clip = work;
			arm.anims = new[] { anim };
			arm.particles = new ParticleSystem[0];
			arm.gameObject.AddComponent<AnimationEventReceiver>().target = ui.main.robotArmsAnim.gameObject;
			ui.main.robotArmsAnim.arms = new[] { arm };
			ui.tankState.sliders = Many<UISlider>(10, "Slider", ui.tankState.transform);
			ui.labState.sliders = Many<UISlider>(20, "Slider", ui.labState.transform);
			ui.cardState.cardAttrs = new UIInterfaceFactoryCardState.CardAttr[6];
			for (int i = 0; i < 6; i++)
				ui.cardState.cardAttrs[i] = new UIInterfaceFactoryCardState.CardAttr {
					desc = Add<UILabel>("AttrDesc" + i, ui.cardState.transform), value = Add<UILabel>("AttrValue" + i, ui.cardState.transform)
				};
			ui.cardState.buyCards = Many<UIWidget>(2, "BuyCard", ui.cardState.transform);
			CrewAndLab(fc);
			ui.dailyReward.items = Many<UIInterfaceFactoryDailyRewardItem>(7, "Day", ui.dailyReward.transform);
			ui.dailyReward.pService.items.AddRange(Many<UISprite>(30, "Stamp", ui.dailyReward.pService.widget.transform));
			ui.social.ranking.items = Many<UIInterfaceFactoryRankingSlotItem>(10, "Rank", ui.social.ranking.transform);
			ui.social.friends.items = Many<UIInterfaceFactoryRankingSlotItem>(10, "Friend", ui.social.friends.transform);
			ui.social.menuTabs = Many<UIToggle>(3, "Tab", ui.social.transform);
			ui.social.textMenus = Many<UILabel>(3, "TabText", ui.social.transform);
			ui.room.playerSlots = new UIInterfaceFactoryRoom.SlotInfo[8];
			for (int i = 0; i < 8; i++) {
				UIInterfaceRoomMember m = Add<UIInterfaceRoomMember>("Slot" + (i + 1), ui.room.transform);
				m.ping = Many<UISprite>(3, "Ping", m.transform);
				ui.room.playerSlots[i] = new UIInterfaceFactoryRoom.SlotInfo { member = m };
			}
			FactoryUICommand.ShopToggleCategory[] cats = { FactoryUICommand.ShopToggleCategory.PACKAGE, FactoryUICommand.ShopToggleCategory.GEM,
				FactoryUICommand.ShopToggleCategory.GOLD, FactoryUICommand.ShopToggleCategory.OIL, FactoryUICommand.ShopToggleCategory.METAL };
			ui.shop.toggles = new UIInterfaceFactoryShopResource.ToggleData[cats.Length];
			for (int i = 0; i < cats.Length; i++)
				ui.shop.toggles[i] = new UIInterfaceFactoryShopResource.ToggleData { category = cats[i], toggle = Add<UIToggle>("Shop" + cats[i], ui.shop.transform) };
			SocialAndShop(fc);
			RoomParts(fc);
			RoomSkills(fc);
		}

		// The social tabs and the shop's category toggles as the prefabs wire them, the shop's item pair,
		// the package window prefab and the billing listener.
		static void SocialAndShop(FactoryUICommand fc)
		{
			FactoryUICommand.FactoryUI ui = fc.ui;
			foreach (UIToggle tab in ui.social.menuTabs) {
				tab.group = 3;
				EventDelegate.Add(tab.onChange, ui.social.OnTabValueChange);
			}
			EventDelegate.Callback[] select = { fc.SelectShopResourceMenuPackage, fc.SelectShopResourceMenuGem,
				fc.SelectShopResourceMenuGold, fc.SelectShopResourceMenuOil, fc.SelectShopResourceMenuIron };
			for (int i = 0; i < select.Length; i++) {
				ui.shop.toggles[i].toggle.group = 4;
				EventDelegate.Add(ui.shop.toggles[i].toggle.onChange, select[i]);
			}
			UIInterfaceShopItemButton sample = ui.shop.list.sample;
			sample.items = new UIInterfaceShopItemButton.Item[2];
			for (int i = 0; i < 2; i++) {
				UIWidget w = Add<UIWidget>("Item" + i, sample.transform);
				sample.items[i] = new UIInterfaceShopItemButton.Item {
					widget = w, image = Add<UISprite>("Image", w.transform), value = Add<UILabel>("Value", w.transform),
					priceType = Add<UISprite>("PriceType", w.transform), price = Add<UILabel>("Price", w.transform),
					hot = Add<UISprite>("Hot", w.transform), package = Add<UISprite>("Package", w.transform), soldout = Add<UISprite>("Soldout", w.transform),
				};
			}
			EngineHost.RegisterResource("Factory/Package", go => EngineHost.FillPlaceholders(go.AddComponent<UIInterfaceFactoryPackage>()));
			Shared.package = Resources.Load("Factory/Package") as GameObject;
			Add<GoogleIABEventListener>("GoogleIABEventListener", null);
		}

		// The room's buttons as its prefab wires them: each slot's option button (the callback reads the slot from
		// its parent's name), the map arrows, the AI rank list; and the invite menu's row of two friends.
		static void RoomParts(FactoryUICommand fc)
		{
			UIInterfaceFactoryRoom room = fc.ui.room;
			EngineHost.FillPlaceholders(room);
			foreach (UIInterfaceFactoryRoom.SlotInfo s in room.playerSlots) {
				UIButton b = Add<UIButton>("Option", s.member.transform);
				EventDelegate.Add(b.onClick, fc.SelectPlayerSlot);
				s.member.optionButton = b.gameObject;
			}
			room.map.btns = new UIButton[] { Add<UIButton>("Prev", room.map.transform), Add<UIButton>("Next", room.map.transform) };
			EventDelegate.Add(room.map.btns[0].onClick, fc.SubMapIndex);
			EventDelegate.Add(room.map.btns[1].onClick, fc.AddMapIndex);
			EventDelegate.Add(room.aiRankPopupList.onChange, fc.ChagneAIRank);
			EventDelegate.Add(room.inviteRoom.list.sample.GetComponent<UIButton>().onClick, room.inviteRoom.SelectRoom);
			UIInterfaceFactoryPlayerInviteItem pair = room.invite.list.sample;
			pair.items = new UIInterfaceFactoryPlayerInviteItem.Item[2];
			for (int i = 0; i < 2; i++) {
				UIWidget w = Add<UIWidget>("Friend" + i, pair.transform);
				pair.items[i] = new UIInterfaceFactoryPlayerInviteItem.Item { widget = w, character = Add<UISprite>("Character", w.transform), nickname = Add<UILabel>("Nickname", w.transform) };
			}
		}

		// Crew and lab: the list rows' buttons, the card draw and sell animations and the reinforcement's effects.
		static void CrewAndLab(FactoryUICommand fc)
		{
			FactoryUICommand.FactoryUI ui = fc.ui;
			EventDelegate.Add(ui.cardState.list.sample.item.onClick, fc.SelectCardItem);
			EventDelegate.Add(ui.labState.list.sample.item.onClick, fc.SelectLabItem);
			Shared.cardDrawAnimationByGold = Effect("Factory/CardDrawByGold", fc.gameObject, "CompleteCardEffect");
			Shared.cardDrawAnimationByGem = Effect("Factory/CardDrawByGem", fc.gameObject, "CompleteCardEffect");
			Shared.reinforceGageAnimation = Effect("Factory/ReinforceGage", null, null);
			Shared.tankLevelUpParticle = Effect("Factory/TankLevelUp", null, null);
			Shared.tankReinforceFailParticel = Effect("Factory/TankReinforceFail", null, null);
			Clip(ui.cardState.cardSellAnim.gameObject, fc.gameObject, "CompleteCardSellAnimation").playAutomatically = false;
		}

		// A prefab of an effect whose clip plays when it wakes; at its end target is sent onEnd.
		static GameObject Effect(string path, GameObject target, string onEnd)
		{
			EngineHost.RegisterResource(path, go => Clip(go, target, onEnd));
			return Resources.Load<GameObject>(path);
		}

		static Animation Clip(GameObject go, GameObject target, string onEnd)
		{
			Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
			a.clip = new AnimationClip { name = go.name, length = 1f, events = new[] { new AnimationEvent { functionName = "ClipEnd", time = 1f } } };
			ClipEvents e = go.AddComponent<ClipEvents>();
			e.target = target;
			e.onEnd = onEnd;
			return a;
		}

		static T[] Many<T>(int n, string name, Transform parent) where T : Component
		{
			T[] r = new T[n];
			for (int i = 0; i < n; i++)
				r[i] = Add<T>(name + i, parent);
			return r;
		}

		// A tutorial window: a speech bubble with its "don't show again" check box, a close button and labels.
		static GameObject Tutorial(FactoryUICommand fc, string name, params string[] labels)
		{
			GameObject go = Obj("Tutorial" + name, fc.transform, false);
			Transform bubble = Obj("Speech_bubble", go.transform).transform;
			Add<UILabel>("Label", bubble);
			UIToggle check = Add<UIToggle>("Checkbox" + name, bubble);
			Add<UILabel>("Label", check.transform);
			EventDelegate.Add(check.onChange, fc.SetInvisibleAgainTutorial);
			EventDelegate.Add(Add<UIButton>("Btn" + name, go.transform).onClick, fc.OnCloseTutorial);
			foreach (string l in labels)
				Add<UILabel>("Label", Obj(l, go.transform).transform);
			return go;
		}

		static UIToggle Toggle(string name, Transform parent, EventDelegate.Callback onChange, int group)
		{
			UIToggle tg = Add<UIToggle>(name, parent);
			tg.group = group;
			if (onChange != null)
				EventDelegate.Add(tg.onChange, onChange);
			return tg;
		}

		static UIPopupList Popup(string name, Transform parent, EventDelegate.Callback onChange)
		{
			UIPopupList list = Add<UIPopupList>(name, parent);
			EventDelegate.Add(list.onChange, onChange);
			return list;
		}
	}

	// Stands in for an effect's animation events as its prefab carries them: the clip plays when the effect
	// starts (playAutomatically), and the clip's end reaches target as onEnd.
	public class ClipEvents : MonoBehaviour
	{
		public GameObject target;
		public string onEnd;

		void Start()
		{
			Animation a = GetComponent<Animation>();
			if (a.playAutomatically)
				a.Play();
		}

		void ClipEnd()
		{
			if (target != null && !string.IsNullOrEmpty(onEnd))
				target.SendMessage(onEnd);
		}
	}
}

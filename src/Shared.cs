// Shared: tags, layers, colours, prefabs, sounds, keys, ids and sprite-name helpers.
using UnityEngine;

/// <summary>
/// Gathers game-wide constants and mutable statics: tag names, layer masks, team and metal colours,
/// prefab and sound slots that stay null until something assigns them, tutorial preference keys,
/// package ids, slider maxima and server settings. The helper methods build sprite names by joining
/// fixed prefixes with enum names, ranks or card data, and several of them funnel into GetCoinImage
/// or GetCharacter. CreateItem spawns a prefab and tells it its spawn point, and UITween restarts
/// tweens by group.
/// </summary>
public static class Shared
{
	// Tags
	public const string bullet = "Bullet";
	public const string body = "Body";
	public const string mine = "Mine";
	public const string goliath = "Goliath";
	public const string goldenTruck = "GoldenTruck";

	// Layers: 4 is the engine's Water layer, 8 holds the units (tanks and stage objects), 9 the ground.
	public const int waterLayer = 4;
	/// <summary>
	/// Bit masks for layer-mask arguments: 1 &lt;&lt; 8 is 256 and selects only layer 8; shift
	/// binds tighter than |, so groundStateMask is 512 | 16 = 528, covering ground and Water.
	/// </summary>
	public const int activeMask = 1 << 8;
	public const int groundMask = 1 << 9;
	public const int groundStateMask = 1 << 9 | 1 << 4;

	public const int ALLIANCE_BLUE = 1;

	// Colours
	public static Color allianceColor = new Color(0.2f, 0.9f, 0.2f);
	public static Color enemyColor = new Color(0.9f, 0.2f, 0.2f);
	public static Color teamColorBlue = new Color(0.25f, 0.5f, 1f);
	public static Color teamColorRed = new Color(1f, 0.3f, 0.25f);
	public static Color copperColor = new Color(0.85f, 0.5f, 0.25f);
	public static Color ironColor = new Color(0.6f, 0.6f, 0.65f);
	public static Color aluminColor = new Color(0.8f, 0.85f, 0.9f);
	public static Color titanColor = new Color(0.55f, 0.6f, 0.75f);
	public static Color goldColor = new Color(1f, 0.8f, 0.1f);
	public static Color gemColor = new Color(0.4f, 0.9f, 1f);

	// Prefabs, assigned by the scene
	public static GameObject moveParticle;
	public static GameObject nosParticle;
	public static GameObject waterParticle;
	public static GameObject tankSmokeParticle;
	public static GameObject tankDestoryParticle;
	public static GameObject tankLevelUpParticle;
	public static GameObject tankReinforceFailParticel;
	public static GameObject tankRepairParticle;
	public static GameObject tankTankPurchaseParticle;
	public static GameObject reinforceGageAnimation;
	public static GameObject cardDrawAnimationByGold;
	public static GameObject cardDrawAnimationByGem;
	public static GameObject itemLifepoint;
	public static GameObject itemSkillpoint;
	public static GameObject itemNos;
	public static GameObject itemCandy;
	public static GameObject itemPumpkin;
	public static GameObject itemCopper;
	public static GameObject itemIron;
	public static GameObject itemGold;
	public static GameObject goldenTruckObject;
	public static GameObject hudDisplay;
	public static GameObject hudInfo;
	public static GameObject rangeView;
	public static GameObject targetPoint;
	public static GameObject uiRadarPoint;
	public static GameObject package;

	// Sounds, assigned by the scene
	public static AudioClip beepSound;
	public static AudioClip cardCreateSound;
	public static AudioClip dailyRewardSound;
	public static AudioClip reinforeceIngSound;
	public static AudioClip reinforeceSuccSound;
	public static AudioClip reinforeceFailSound;
	public static AudioClip starSound1;
	public static AudioClip starSound2;
	public static AudioClip starSound3;
	public static AudioClip tankDestroySound;
	public static AudioClip tankFireSoundS;
	public static AudioClip tankRepairSound;
	public static AudioClip victoryMiddleSound;

	// PlayerPrefs keys of the tutorials ("false" once dismissed)
	public const string confKeyTutorialTank = "TutorialTank";
	public const string confKeyTutorialCrew = "TutorialCrew";
	public const string confKeyTutorialLab = "TutorialLab";
	public const string confKeyTutorialLobby = "TutorialLobby";
	public const string confKeyTutorialSkill = "TutorialSkill";

	// Package products: ShopResourceTable and GemPriceTable indexes
	public const int PACKAGE_STARTER_KIT = 1;
	public const int PACKAGE_OIL_MAX_10 = 2;
	public const int PACKAGE_PREMIUM_SERVICE = 3;
	public const int PACKAGE_TANK_E100 = 4;
	public const int PACKAGE_TANK_TIGER_007 = 5;
	public const int PACKAGE_TANK_CHIRI = 6;
	public const int PACKAGE_TANK_LEOPARD = 7;
	public const int PACKAGE_TANK_M4A3E8_KOREA = 8;
	public const int PACKAGE_TANK_T26E4 = 9;
	public const int PACKAGE_TANK_T34US = 10;

	// Status values shown as full sliders
	public const float SLIDER_MAX_DAMAGE = 1000f;
	public const float SLIDER_MAX_ARMOUR = 500f;
	public const float SLIDER_MAX_HP = 5000f;
	public const float SLIDER_MAX_MSPEED = 100f;
	public const float SLIDER_MAX_RSPEED = 100f;
	public const float SLIDER_MAX_TSPEED = 100f;
	public const float SLIDER_MAX_TRANGE = 200f;
	public const float SLIDER_MAX_FIRETIME = 300f;
	public const float SLIDER_MAX_RADAR = 500f;
	public const float SLIDER_MAX_RADIO = 1000f;

	// Servers: the entry server answers the game server's address; contact and game servers share the port.
	public static string serverIP = string.Empty;
	public static ushort serverPort = 4351;
	public static Defined.LoactionType currentLocationType = Defined.LoactionType.AFRICA;
	public const string failServerConnect_ENG = "Failed to connect to the server";

	// A drop glides down to the ground under the given point before it can be picked up.
	public static GameObject CreateItem(GameObject prefab, Vector3 position, Quaternion rotation) {
		// For an active prefab, Instantiate has already run Awake when the message is sent;
		// SendMessage with its default options logs an error if no component on the root has
		// SetInitPosition.
		GameObject item = Object.Instantiate(prefab, position, rotation) as GameObject;
		item.SendMessage("SetInitPosition", position);
		return item;
	}

	// Restarts the object's tweens (and its children's) of the given tween group.
	public static void UITween(GameObject go) {
		// Without a group argument only tweens in group 0 restart.
		UITween(go, 0);
	}

	public static void UITween(GameObject go, int group) {
		// GetComponentsInChildren also returns components on go itself but skips inactive objects;
		// ResetToBeginning before PlayForward makes a tween replay from its start even if it was
		// mid-way or finished.
		foreach (UITweener tween in go.transform.GetComponentsInChildren<UITweener>()) {
			if (tween.tweenGroup == group) {
				tween.ResetToBeginning();
				tween.PlayForward();
			}
		}
	}

	public static string GetAIName(int number) {
		// Number 3, for example, gives "AI 3".
		return "AI " + number;
	}

	// Coin sprites as the daily reward uses them: coin_oil, coin_gp, coin_gem, coin_copper, coin_iron, coin_alumin, coin_titan.
	public static string GetCoinImage(string name) {
		// Matching runs on the lowercased name, so "Gold" and "GOLD" both give coin_gp; any
		// unlisted name such as "Oil" falls through to coin_oil.
		switch (name.ToLower()) {
		case "gold": return "coin_gp";
		case "cash": return "coin_gem";
		case "aluminium": return "coin_alumin";
		case "titanium": return "coin_titan";
		default: return "coin_" + name.ToLower();
		}
	}

	public static string GetMetalImage(Defined.Metal metal) {
		// NONE has no sprite and gives null; other members are looked up by their enum name.
		return metal == Defined.Metal.NONE ? null : GetCoinImage(metal.ToString());
	}

	public static string GetShopResourceImage(Defined.ShopResourcePage page) {
		return GetCoinImage(page.ToString());
	}

	public static string GetShopResourcePriceType(Defined.ShopResourcePriceType priceType) {
		return GetCoinImage(priceType.ToString());
	}

	public static string GetAchieveRewardImage(Defined.AchieveRewardType type) {
		string name = type.ToString();
		// Strips a leading "AR_" so the rest matches GetCoinImage's cases, for example a member
		// named AR_GOLD becomes GOLD and then coin_gp.
		return GetCoinImage(name.StartsWith("AR_") ? name.Substring(3) : name);
	}

	public static string GetCardBackground(Defined.CardBgType bg) {
		// The enum name is lowercased together with the prefix, so a member named Red gives
		// card_bg_red.
		return ("card_bg_" + bg).ToLower();
	}

	public static string GetMiniCardBackground(Defined.CardBgType bg) {
		return "mini_" + GetCardBackground(bg);
	}

	public static string GetCardFrame(int rank) {
		// The rank is used as a plain number: rank 3 gives card_frame_3 and, through
		// GetMiniCardFrame, mini_card_frame_3.
		return "card_frame_" + rank;
	}

	public static string GetMiniCardFrame(int rank) {
		return "mini_" + GetCardFrame(rank);
	}

	public static string GetCardCharacter(string type, int rank, string sex) {
		return GetCharacter(type, rank.ToString(), sex);
	}

	public static string GetMiniCardCharacter(string type, int rank, string sex) {
		return "mini_" + GetCharacter(type, rank.ToString(), sex);
	}

	// The ranking shows the mini character of the card index.
	public static string GetRankingCharacter(int cardIndex, string rank) {
		CardTable.Item card = CardTable.instance.GetItem(cardIndex);
		// A null card item yields the generic user_pic_base picture; otherwise the rank string is
		// used as given, not parsed.
		return card == null ? "user_pic_base" : "mini_" + GetCharacter(card.type, rank, card.sex);
	}

	static string GetCharacter(string type, string rank, string sex) {
		// Parts are joined in type, sex, rank order, unlike the parameter order, then lowercased:
		// type Gunner, rank 2 and sex M give card_gunner_m_2.
		return ("card_" + type + "_" + sex + "_" + rank).ToLower();
	}

	public static UIAtlas GetCardAtlas(string type) {
		return LoadAtlas("Atlas/Card_" + type);
	}

	public static UIAtlas GetCardMiniAtlas() {
		return LoadAtlas("Atlas/CardMini");
	}

	static UIAtlas LoadAtlas(string path) {
		// Resources.Load returns null for a missing path and the as-cast gives null for a
		// non-GameObject asset; both cases make the atlas helpers return null instead of throwing.
		GameObject go = Resources.Load(path) as GameObject;
		return go != null ? go.GetComponent<UIAtlas>() : null;
	}
}

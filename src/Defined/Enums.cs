// Defined enums and constants shared by the client and the servers; byte-valued ones travel on the wire.
namespace Defined
{
	public enum LanguageType
	{
		ENGLISH = 0,
		KOREAN,
		TAIPEI,
		JAPANESE,
		CHINESE,
	}

	public enum LoactionType
	{
		AFRICA = 0,
		KOREA,
		LATINO_AMERICA,
		TAIPEI,
	}

	public enum ServerStatus
	{
		LIVE = 0,
		OLD,
		MEINTENENCE,
	}

	public enum ConnectType
	{
		ENTRY = 0,
	}

	// Letters as shown to the player: G is the lowest rank.
	public enum TankRank
	{
		G = 0,
		F,
		E,
		D,
		C,
		B,
		A,
	}

	public enum TankBuyType
	{
		NONE = 0,
		GEM,
		MONSTER,
	}

	// "S" = 0, "M" = 1, anything else = 2 (CustomMarshaler).
	public enum ActiveSize
	{
		S = 0,
		M,
		L,
	}

	// Member names are the nation strings the contact server sends.
	public enum Nation
	{
		USA = 0,
		UK,
		GERMANY,
		USSR,
		FRANCE,
		JAPAN,
	}

	public enum Metal
	{
		NONE = 0,
		COPPER,
		IRON,
		ALUMINIUM,
		TITANIUM,
	}

	public enum MapCategory
	{
		MC_CAM = 0,
		MC_CAM_RECON,
	}

	public enum DailyReward
	{
		DR_OIL = 0,
		DR_GOLD,
		DR_COPPER,
		DR_IRON,
		DR_GEM,
		DR_ALUMINIUM,
		DR_TITANIUM,
	}

	public enum AchieveRewardType
	{
		AR_TANK = 0,
		AR_GOLD,
	}

	public enum AchieveCategory
	{
		KILL_RANK = 0,
		KILL_TOTAL,
		TIME_PLAY,
		COUNT_DAY,
		COUNT_ENCHANT,
		COUNT_CARD,
		COUNT_BATTLE,
		CAMPAIN_CLEAR,
		KILL_TARGET_RAID,
		KILL_COUNT_RAID,
		KILL_POINT_RAID,
		RAID_CLEAR,
		GET_EVENT_ITEM,
	}

	public enum APCReward
	{
		AR_METAL_RANDOM = 0,
		AR_GOLD,
	}

	public enum DropItemType
	{
		NONE = 0,
		HEAL_KEAT,
		SKILL_POINT,
		NOS,
		CANDY,
		PUMPKIN,
		COPPER,
		IRON,
		GOLD,
	}

	public enum BuffType
	{
		SPEED = 0,
	}

	public enum ShopResourcePage
	{
		PACKAGE = 0,
		GEM,
		GOLD,
		OIL,
		COPPER,
		IRON,
		ALUMINIUM,
		TITANIUM,
	}

	// Only built from numbers (casts from the wire or from CardInfo.bg); no member is named.
	public enum ShopResourcePriceType
	{
	}

	public enum CardBgType
	{
	}

	public enum ActiveSkillType
	{
		BOMBARDMENT = 0,
		REPAIR,
		NOS,
		GOLIATH,
	}

	public enum WaveCategory
	{
	}

	public enum SkillType
	{
	}

	public enum HitType
	{
		FRONT = 0,
		SIDE,
		BACK,
		TICK,
		RAM,
	}

	public enum SlotState
	{
		SS_OPEN = 0,
		SS_PLAYER,
		SS_AI,
	}

	// Values of LocalGameOption.graphicType (int: the option screen writes 1, 2, 3).
	public static class UserOption_GraphicType
	{
		public const int ECO = 1;
		public const int NORMAL = 2;
		public const int BETTER = 3;
	}
}

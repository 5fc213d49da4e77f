// Defined.XMLDataSet: the data tables and settings the contact server sends (UpdateXMLDataSet).
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Holds one list per data table plus the config. Each list starts empty and config starts as a
	/// fresh ConfigData, so a set that arrives without some table still gives callers an empty list
	/// instead of null.
	/// </summary>
	[System.Serializable]
	public class XMLDataSet
	{
		public List<MapTable.Item> maps = new List<MapTable.Item>();
		public List<TankStatusTable.Item> tankStatus = new List<TankStatusTable.Item>();
		public List<DailyRewardTable.Item> dailyRewards = new List<DailyRewardTable.Item>();
		public List<TankTable.Item> tanks = new List<TankTable.Item>();
		public List<AchieveTable.Item> achieves = new List<AchieveTable.Item>();
		public List<ReinforcePriceTable.Item> rPrice = new List<ReinforcePriceTable.Item>();
		public List<ReinforceTable.Item> rStatus = new List<ReinforceTable.Item>();
		/// <summary>
		/// APCs and apcStatus hold items of two different tables: APCTable items name an APC's
		/// model type, and APCStatusTable gives its status at each rank (see CreateAI and
		/// AIRankManager).
		/// </summary>
		public List<APCTable.Item> APCs = new List<APCTable.Item>();
		public List<DropItemTable.Item> dropItems = new List<DropItemTable.Item>();
		public List<ActiveSkillTable.Item> activeSkill = new List<ActiveSkillTable.Item>();
		public List<InstanceBuffTable.Item> instanceBuffs = new List<InstanceBuffTable.Item>();
		public List<CardTable.Item> cards = new List<CardTable.Item>();
		public List<ShopResourceTable.Item> shopResource = new List<ShopResourceTable.Item>();
		public List<ReinforcePartTable.Item> rPart = new List<ReinforcePartTable.Item>();
		public List<StatusTable.Item> status = new List<StatusTable.Item>();
		public List<CampainInfoTable.Item> campains = new List<CampainInfoTable.Item>();
		public List<APCStatusTable.Item> apcStatus = new List<APCStatusTable.Item>();
		public ConfigData config = new ConfigData();
	}

	// Game settings that arrive with the tables; PreContact copies them into GameOptionData.
	[System.Serializable]
	public class ConfigData
	{
		/// <summary>
		/// No field has an initializer, so the default ConfigData that XMLDataSet creates has every
		/// setting at zero until values are read into it.
		/// </summary>
		public float controlDiffHorizontal;
		public float controlDiffVertical;
		public float camInitDistance;
		public float camInitElevationAngle;
		public float camInitTraverseAngle;
		public float camInitLookAtDistance;
		public int maxLoadingImage;
		public int maxLoadingLabel;
		public int ingameAPCRewardCopperChance;
		public int ingameAPCRewardIronChance;
		public float minFireTime;
	}
}

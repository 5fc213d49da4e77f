// Defined.ServerData: the user's data as the game server sends it in UserInfo (read by CustomMarshaler).
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class ServerData
	{
		public string id;
		public string name;
		public string nickname;
		public int gold;
		public int cash;
		public int rank;
		public int lastTank;
		/// <summary>
		/// tankRank, oil and oilMax are shorts, unlike the other counters, so none of them can hold
		/// more than 32767.
		/// </summary>
		public short tankRank;
		public short oil;
		public short oilMax;
		public int oilAddSec;
		public long lastOilTime;
		/// <summary>
		/// metal and achieveData have no initializer, so they stay null until they are set.
		/// </summary>
		public MetalInfo metal;
		public bool isBuyStarterKit;
		public int playDate;
		public bool isBuy10OilMax;
		public bool isClearTutorial;
		/// <summary>
		/// The lists and the recodes dictionary start empty rather than null, so code can iterate
		/// them before the server's data fills them.
		/// </summary>
		public List<TankInfo> tanks = new List<TankInfo>();
		public List<CardInfo> cards = new List<CardInfo>();
		public List<int> achieves = new List<int>();
		public List<int> maps = new List<int>();
		public AchieveData achieveData;
		public List<FriendInfo> friends = new List<FriendInfo>();
		public List<int> productBuys = new List<int>();
		public Dictionary<int, int> recodes = new Dictionary<int, int>();
	}
}

// Defined.TankInfo: one tank the user owns (type = TankTable index, crewID = CardInfo.guid or Guid.Empty).
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class TankInfo
	{
		public int type;
		public System.Guid crewID;
		public int durability;
		public List<TankReinforce> reinforces = new List<TankReinforce>();
	}
}

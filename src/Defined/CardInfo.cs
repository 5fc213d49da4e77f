// Defined.CardInfo: one crew card the user owns.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class CardInfo
	{
		public System.Guid guid;
		public int type;
		public int rank;
		public int bg;
		public List<CardEnchant> enchants = new List<CardEnchant>();
	}
}

// Defined.LocalData: the per-language data the contact server sends (UpdateLocalData).
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class LocalData
	{
		public List<GemPriceTable.Item> gemPrice = new List<GemPriceTable.Item>();
	}
}

// Defined.PremiumServiceInfo: the premium service state sent by UpdatePremiumService.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class PremiumServiceInfo
	{
		public int date;
		public List<byte> days = new List<byte>();
		public int addCash;
	}
}

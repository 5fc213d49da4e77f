// Defined.CardEnchant: a card bonus; type 70001..70009 picks the Status field, value is added to it.
namespace Defined
{
	[System.Serializable]
	public class CardEnchant
	{
		public int type;
		public float value;
	}
}

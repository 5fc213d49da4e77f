// Defined.AIInfo: the tank of a computer player's room slot.
namespace Defined
{
	[System.Serializable]
	public class AIInfo
	{
		public int type;
	}
}

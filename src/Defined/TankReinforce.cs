// Defined.TankReinforce: a reinforced part (ReinforcePartTable index) and its level.
namespace Defined
{
	[System.Serializable]
	public class TankReinforce
	{
		public int index;
		public int level;
	}
}

// Defined.WaveInfo: one group of enemies in a wave.
namespace Defined
{
	[System.Serializable]
	public class WaveInfo
	{
		public WaveCategory category;
		public int type;
		public int count;
		public int modulus;
		public int genGroup;
		public TankRank rank;
	}
}

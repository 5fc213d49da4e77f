// Defined.WaveData: the next wave and its reward, sent by UpdateWaveInfo.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class WaveData
	{
		public List<WaveInfo> waves = new List<WaveInfo>();
		public int gold;
		public MetalInfo metal;
		public bool isShowReward;
		public bool isBomb;
	}
}

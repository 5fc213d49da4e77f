// Defined.AchieveData: the user's achievement counters.
namespace Defined
{
	/// <summary>
	/// Held as ServerData.achieveData. Every counter is a plain int, so a fresh instance starts
	/// each one at zero until values are read into it.
	/// </summary>
	[System.Serializable]
	public class AchieveData
	{
		public int killCnt_A;
		public int killCnt_B;
		public int killCnt_C;
		public int killCnt_D;
		public int killCnt_E;
		public int killCnt_F;
		public int killCnt_G;
		public int playDate;
		public int battleTimeMiniute;
		public int crewCnt;
		public int reinforceCnt;
		public int totalKill;
		public int killCntRaid;
		public int killPointRaid;
	}
}

// Defined.ScoreRankingInfo: one row of a ranking.
namespace Defined
{
	[System.Serializable]
	public class ScoreRankingInfo
	{
		public string nickname;
		public int score;
		public int typeCard;
		public int rank;
		public bool buddy;
		public bool isOn;
		public string accountID;
	}
}

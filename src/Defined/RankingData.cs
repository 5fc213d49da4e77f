// Defined.RankingData: the rows sent by the UpdateRanking* messages and UpdateSearchID.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class RankingData
	{
		public List<ScoreRankingInfo> infos = new List<ScoreRankingInfo>();
	}
}

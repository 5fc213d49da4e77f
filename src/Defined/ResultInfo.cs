// Defined.ResultInfo: the user's result of a finished match.
namespace Defined
{
	[System.Serializable]
	public class ResultInfo
	{
		public bool isWin;
		public bool isDraw;
		public int rank;
		public int kill;
		public int playTime;
		public int maxStage;
		public int star;
		public int point;
		public int[] golds = new int[3];
		public int[] ranks = new int[3];
		public int[] cashs = new int[3];
		public MetalInfo metal;
	}
}

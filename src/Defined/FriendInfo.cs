// Defined.FriendInfo: one friend of the user.
namespace Defined
{
	[System.Serializable]
	public class FriendInfo
	{
		public string FID;
		public bool isConnect;
		public int relation;
		public int profileCardType;
		public int profileCardRank;
		public string nickname;
		public PnTimeInfo lastGiftTime;
	}
}

// Defined.InviteInfo: a room the user is invited to.
namespace Defined
{
	[System.Serializable]
	public class InviteInfo
	{
		public int roomID;
		public int map;
		public int mode;
		public int rank;
		public string inviter;
		public int profileCardType;
		public int profileCardRank;
	}
}

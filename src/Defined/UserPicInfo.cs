// Defined.UserPicInfo: a user's nickname and profile card.
namespace Defined
{
	[System.Serializable]
	public class UserPicInfo
	{
		public string nickname;
		public int typeCard;
	}
}

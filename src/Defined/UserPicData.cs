// Defined.UserPicData: the list sent by UpdateMyFriendOnServer.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class UserPicData
	{
		public List<UserPicInfo> userPicInfos = new List<UserPicInfo>();
	}
}

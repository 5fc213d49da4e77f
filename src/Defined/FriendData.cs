// Defined.FriendData: the friend list sent by UpdateFriendInfo.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class FriendData
	{
		public List<FriendInfo> infos = new List<FriendInfo>();
	}
}

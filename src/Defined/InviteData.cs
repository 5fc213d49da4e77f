// Defined.InviteData: the invitations sent by UpdateInviteRoomInfo.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class InviteData
	{
		public List<InviteInfo> infos = new List<InviteInfo>();
	}
}

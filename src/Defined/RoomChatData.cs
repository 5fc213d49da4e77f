// Defined.RoomChatData: a room member's last chat line and how long it stays shown.
namespace Defined
{
	[System.Serializable]
	public class RoomChatData
	{
		public string msg;
		public float ignoreTime;
	}
}

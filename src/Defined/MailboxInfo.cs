// Defined.MailboxInfo: one mail in the user's mailbox.
namespace Defined
{
	[System.Serializable]
	public class MailboxInfo
	{
		public long MID;
		public string fromNick;
		public int msgType;
		public int gift;
		public int value;
		public PnTimeInfo recvTime;
	}
}

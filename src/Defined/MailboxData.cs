// Defined.MailboxData: the mails sent by UpdateMailbox.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class MailboxData
	{
		public List<MailboxInfo> data = new List<MailboxInfo>();
	}
}

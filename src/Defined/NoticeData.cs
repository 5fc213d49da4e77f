// Defined.NoticeData: the notices sent by UpdateNoticeData.
using System.Collections.Generic;

namespace Defined
{
	[System.Serializable]
	public class NoticeData
	{
		public List<NoticeInfo> infos = new List<NoticeInfo>();
	}
}

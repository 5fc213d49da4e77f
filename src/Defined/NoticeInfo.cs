// Defined.NoticeInfo: one notice page.
namespace Defined
{
	[System.Serializable]
	public class NoticeInfo
	{
		public string image;
		public string text;
	}
}

// Defined.MvpInfo: the three MVPs of a finished match.
namespace Defined
{
	[System.Serializable]
	public class MvpInfo
	{
		[System.Serializable]
		public class Entry
		{
			public string name;
			public int id;
		}

		public Entry[] mvps = new Entry[] { new Entry(), new Entry(), new Entry() };
	}
}

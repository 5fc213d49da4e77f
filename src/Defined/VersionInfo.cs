// Defined.VersionInfo: the version the game server reports.
namespace Defined
{
	[System.Serializable]
	public class VersionInfo
	{
		public int state;
		public int main;
		public int server;
		public int sub;
	}
}

// Defined.PnTimeInfo: a date and time as the game server sends it.
namespace Defined
{
	[System.Serializable]
	public class PnTimeInfo
	{
		public int year;
		public int month;
		public int day;
		public int hour;
		public int min;
		public int sec;
		public int milliSec;
		public int dayOfYear;
	}
}

// Defined.BuffInfo: a timed buff on a unit (time counts down in seconds).
namespace Defined
{
	[System.Serializable]
	public class BuffInfo
	{
		public BuffType type;
		public float value;
		public float time;
	}
}

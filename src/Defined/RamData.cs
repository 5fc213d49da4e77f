// Defined.RamData: a ramming hit, sent to the rammed unit's OnRam.
namespace Defined
{
	[System.Serializable]
	public class RamData
	{
		public ObjectState rammer;
		public float power;
	}
}

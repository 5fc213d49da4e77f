// Defined.MetalInfo: amounts of the four metals.
namespace Defined
{
	[System.Serializable]
	public class MetalInfo
	{
		public int copper;
		public int iron;
		public int aluminium;
		public int titanium;
	}
}

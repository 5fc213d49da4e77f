// Defined.SkillInfo: the eight room slots' ids and chosen active skills.
namespace Defined
{
	[System.Serializable]
	public class SkillInfo
	{
		public int[] ids = new int[8];
		public int[] skills = new int[8];
	}
}

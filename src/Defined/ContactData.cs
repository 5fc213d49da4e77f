// Defined.ContactData: the user data a client hands over when it connects.
namespace Defined
{
	[System.Serializable]
	public class ContactData
	{
		public int test;
	}
}

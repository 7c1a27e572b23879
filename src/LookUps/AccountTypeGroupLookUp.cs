/*
 * Lookup of AccountTypeGroup rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class AccountTypeGroupLookUp : LookUp
	{
		public AccountTypeGroupLookUp() : base("AccountTypeGroup", "Code")
		{
		}
	}
}

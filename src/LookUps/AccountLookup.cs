/*
 * Lookup of Account rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class AccountLookup : LookUp
	{
		public AccountLookup() : base("Account", "Code")
		{
		}
	}
}

/*
 * Lookup of AccountInterestProfile rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class AccountInterestProfileLookUp : LookUp
	{
		public AccountInterestProfileLookUp() : base("AccountInterestProfile", "Code")
		{
		}
	}
}

/*
 * Lookup of Currency rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class CurrencyLookUp : LookUp
	{
		public CurrencyLookUp() : base("Currency", "Code")
		{
		}
	}
}

/*
 * Lookup of GeneralLedgerAccount rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class GeneralLedgerAccountLookUp : LookUp
	{
		public GeneralLedgerAccountLookUp() : base("GeneralLedgerAccount", "Code")
		{
		}
	}
}

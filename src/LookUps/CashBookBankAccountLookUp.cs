/*
 * Lookup of CashBookBankAccount rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class CashBookBankAccountLookUp : LookUp
	{
		public CashBookBankAccountLookUp() : base("CashBookBankAccount", "Code")
		{
		}
	}
}

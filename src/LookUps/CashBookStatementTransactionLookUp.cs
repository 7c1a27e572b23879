/*
 * Lookup of CashBookStatementTransaction rows by Reference, shown with Particulars.
 */
namespace Veldazo
{
	public class CashBookStatementTransactionLookUp : LookUp
	{
		public CashBookStatementTransactionLookUp() : base("CashBookStatementTransaction", "Reference", "Particulars")
		{
		}
	}
}

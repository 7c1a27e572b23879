using System.Data;

namespace Veldazo
{
	public partial class AccountService
	{
		/// <summary>
		/// One row: SuppliedNotYetInvoicedAmount (packed, not invoiced) and NotYetSuppliedAmount (still to
		/// supply), excluding tax, over the account's sales orders.
		/// </summary>
		public DataTable GetAccountCreditDetails(int accountOid)
		{
			return dataAccess.GetDataTable(
				"SELECT (SELECT ISNULL(SUM(PL.ExcludingTaxAmount), 0) FROM PackingSlipLine PL INNER JOIN PackingSlip PS ON PS.Oid = PL.PackingSlip " +
				"INNER JOIN SalesOrder SO ON SO.Oid = PS.SalesOrder WHERE SO.ReceivableAccount = @A AND ISNULL(PS.ReceivableInvoice, 0) = 0) AS SuppliedNotYetInvoicedAmount, " +
				"(SELECT ISNULL(SUM(SOL.NotYetSuppliedQuantity * SOL.DiscountedPrice), 0) FROM SalesOrderLine SOL INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder " +
				"WHERE SO.ReceivableAccount = @A) AS NotYetSuppliedAmount", "@A", accountOid);
		}
	}
}

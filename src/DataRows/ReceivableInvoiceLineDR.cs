using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableInvoiceLine table: one line of a sales invoice.
	/// </summary>
	public partial class ReceivableInvoiceLineDR : VeldazoDR
	{
		public ReceivableInvoiceLineDR(DataRow row) : base(row) { }

		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }
	}
}

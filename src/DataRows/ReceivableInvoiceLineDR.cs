/*
 * Gives read-only typed access to one invoice line's amounts, discount, prices, quantity and
 * reference texts; it can only wrap an existing DataRow, since it has no table-name constant or
 * data-set constructors.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableInvoiceLine table: one line of a sales invoice.
	/// </summary>
	public partial class ReceivableInvoiceLineDR : VeldazoDR
	{
		public ReceivableInvoiceLineDR(DataRow row) : base(row) { }

		/// <summary>
		/// The stored amount is returned as is; unlike the sales order line, nothing here
		/// recomputes it from price and quantity.
		/// </summary>
		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }

		public string Description { get { return GetString("Description"); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } }
		public decimal DiscountedPrice { get { return GetDecimal("DiscountedPrice"); } }
		public string OurReference { get { return GetString("OurReference"); } }
		public decimal Price { get { return GetDecimal("Price"); } }
		public string PricingReference { get { return GetString("PricingReference"); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } }
		public string YourReference { get { return GetString("YourReference"); } }
	}
}

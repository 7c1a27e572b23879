using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableInvoiceLine table: one line of a supplier invoice. The discounted price
	/// and the amount excluding tax are not stored; they are worked out when the quantity is set.
	/// </summary>
	public partial class PayableInvoiceLineDR : VeldazoDR
	{
		public PayableInvoiceLineDR(DataRow row) : base(row) { }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "DiscountedPrice", typeof(decimal));
			AddColumnToTable(table, "ExcludingTaxAmount", typeof(decimal));
		}

		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }

		public decimal Quantity
		{
			get { return GetDecimal("Quantity"); }
			set
			{
				SetValue("Quantity", value);
				decimal discountedPrice = Price * (1 - DiscountPercent / 100m);
				SetValue("DiscountedPrice", discountedPrice);
				SetValue("ExcludingTaxAmount", Math.Round(value * discountedPrice, 2, MidpointRounding.AwayFromZero));
			}
		}
	}
}

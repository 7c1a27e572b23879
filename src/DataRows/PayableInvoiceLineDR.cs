/*
 * Wraps one supplier invoice line row and keeps its money columns in step with its inputs. Setting
 * Price, DiscountPercent or Quantity, or calling SetTax, writes the input and then runs
 * SetAmounts, which reads the row back and writes DiscountedPrice, ExcludingTaxAmount, TaxAmount
 * and IncludingTaxAmount. SetStock, SetTax, SetBranch and SetDeliveryNoteLine copy oids, and codes
 * or links where the source has them, from other rows into this one. The row's table must carry
 * the computed columns from AddNonDBColumnsToTable and the BranchCode and TaxCode columns, as
 * PayableInvoiceDR.ConstructDataSet provides.
 */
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

		/// <summary>
		/// Each of these setters stores the value before calling SetAmounts, because SetAmounts
		/// reads its inputs back from the row rather than taking them as arguments.
		/// </summary>
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); SetAmounts(); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); SetAmounts(); } }
		/// <summary>
		/// Read-only here; only SetAmounts writes this column.
		/// </summary>
		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }

		public decimal Quantity
		{
			get { return GetDecimal("Quantity"); }
			set
			{
				// The store must come first; SetAmounts reads Quantity from the row.
				SetValue("Quantity", value);
				SetAmounts();
			}
		}

		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions("PayableInvoiceLine"); } }

		public decimal CalulatedLocalCurrencyUnitCost { get { return GetDecimal("CalulatedLocalCurrencyUnitCost"); } set { SetValue("CalulatedLocalCurrencyUnitCost", value); } }
		public int DeliveryNote { get { return GetInt("DeliveryNote"); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public decimal DiscountedPrice { get { return GetDecimal("DiscountedPrice"); } }
		public int GeneralLedgerAccount { get { return GetInt("GeneralLedgerAccount"); } set { SetValue("GeneralLedgerAccount", value); } }
		/// <summary>
		/// Read-only; SetAmounts sets it to ExcludingTaxAmount plus TaxAmount, so excluding 50 and
		/// tax 7.5 give 57.5.
		/// </summary>
		public decimal IncludingTaxAmount { get { return GetDecimal("IncludingTaxAmount"); } }
		public int OverrideBranch { get { return GetInt("OverrideBranch"); } set { SetValue("OverrideBranch", value); } }
		public int Rebate { get { return GetInt("Rebate"); } set { SetValue("Rebate", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public int Tax { get { return GetInt("Tax"); } }
		public int Truck { get { return GetInt("Truck"); } set { SetValue("Truck", value); } }

		/// <summary>Links the line to the delivery note line and its purchase order line.</summary>
		public void SetDeliveryNoteLine(DeliveryNoteLineDR deliveryNoteLineDR)
		{
			// The delivery note and its purchase order line are read from the delivery note line's
			// row by column name, not through typed properties.
			SetValue("DeliveryNote", HelperObject.ObjectToInt(deliveryNoteLineDR.Row["DeliveryNote"]));
			SetValue("DeliveryNoteLine", deliveryNoteLineDR.Oid);
			SetValue("DeliveryNoteLinePurchaseOrderLine", HelperObject.ObjectToInt(deliveryNoteLineDR.Row["PurchaseOrderLine"]));
			// The supplier contract reference column may be absent from the delivery note line's
			// table; when it is, this line's reference column is left as it was.
			if (deliveryNoteLineDR.Row.Table.Columns.Contains("PurchaseOrderLineSupplierContractRef"))
				SetValue("DeliveryNoteLinePurchaseOrderLineSupplierContractRef", deliveryNoteLineDR.Row["PurchaseOrderLineSupplierContractRef"]);
		}

		public void SetStock(StockDR stockDR)
		{
			SetValue("Stock", stockDR.Oid);
			SetValue("StockCode", stockDR.Code);
			// An existing description is kept; only an empty one is filled with the stock's full
			// description.
			if (Description.Length == 0)
				Description = stockDR.FullDescription;
		}

		public void SetTax(TaxDR taxDR)
		{
			// TaxPercent is stored on the line because SetAmounts reads it from the row; the line
			// has no other setter for it.
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxCode", HelperObject.ObjectToString(taxDR.Row["Code"]));
			SetValue("TaxPercent", taxDR.CombinedTaxPercent);
			// Recomputes so the tax and including-tax amounts reflect the new percent straight
			// away.
			SetAmounts();
		}

		/// <summary>Works out the discounted price and the amounts from the quantity, price, discount and tax percent.</summary>
		private void SetAmounts()
		{
			// Discount is applied to the unit price first, and the line amount is then worked from
			// that discounted price, not from Price.
			decimal discountedPrice = HelperMath.GetDiscountedPrice(Price, DiscountPercent);
			decimal tax;
			decimal excluding = HelperMath.GetLineAmount(Quantity, discountedPrice, GetDecimal("TaxPercent"), out tax);
			// SetValue is used rather than property setters here, because the Price,
			// DiscountPercent and Quantity setters call back into this method.
			SetValue("DiscountedPrice", discountedPrice);
			SetValue("ExcludingTaxAmount", excluding);
			SetValue("TaxAmount", tax);
			SetValue("IncludingTaxAmount", excluding + tax);
		}

		/// <summary>The line is charged to that branch.</summary>
		public void SetBranch(BranchDR branchDR)
		{
			// The branch code is kept beside the oid in the BranchCode column.
			SetValue("Branch", branchDR.Oid);
			SetValue("BranchCode", HelperObject.ObjectToString(branchDR.Row["Code"]));
		}

		/// <summary>
		/// Oid of the parent PayableInvoice row.
		/// </summary>
		public int PayableInvoice { get { return GetInt("PayableInvoice"); } set { SetValue("PayableInvoice", value); } }
	}
}

/*
 * A typed, editable row of a sales quote line. SetTax and SetStock copy values from tax and stock
 * rows into the line. SetMargin works the discounted price, the amounts with and without tax, and
 * the margin out from the price, discount, quantity, the TaxRate stored by SetTax, and the cost.
 * KeepAmountsInStep makes the table rerun SetMargin whenever one of those inputs is edited.
 * GetMarginFromLinesTable totals the live lines into one margin.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the SalesQuoteLine table.
	/// </summary>
	public partial class SalesQuoteLineDR : VeldazoDR
	{
		public const string TableName = "SalesQuoteLine";

		public SalesQuoteLineDR(DataRow row) : base(row) { }
		public SalesQuoteLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesQuoteLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public decimal CostPriceMarginReport { get { return GetDecimal("CostPriceMarginReport"); } set { SetValue("CostPriceMarginReport", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		/// <summary>The price less the discount, worked out from them (the column holds it as last set by SetMargin).</summary>
		public decimal DiscountedPrice { get { return Math.Round(HelperMath.GetDiscountedPrice(Price, DiscountPercent), 4); } set { SetValue("DiscountedPrice", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		/// <summary>
		/// SetValue stores the enum as an Int32, and the getter casts it back.
		/// </summary>
		public enumSalesQuoteLineType LineType { get { return (enumSalesQuoteLineType)GetInt("LineType"); } set { SetValue("LineType", value); } }
		public decimal Margin { get { return GetDecimal("Margin"); } set { SetValue("Margin", value); } }
		public string OverrideUnitDescription { get { return GetString("OverrideUnitDescription"); } set { SetValue("OverrideUnitDescription", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public string PricingReference { get { return GetString("PricingReference"); } set { SetValue("PricingReference", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public decimal ReferencePrice { get { return GetDecimal("ReferencePrice"); } set { SetValue("ReferencePrice", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return GetDecimal("SupplierOverrideDiscountPercent"); } set { SetValue("SupplierOverrideDiscountPercent", value); } }
		public decimal SupplierOverridePrice { get { return GetDecimal("SupplierOverridePrice"); } set { SetValue("SupplierOverridePrice", value); } }
		public int SupplierPayableAccount { get { return GetInt("SupplierPayableAccount"); } set { SetValue("SupplierPayableAccount", value); } }
		public decimal SupplierRebate { get { return GetDecimal("SupplierRebate"); } set { SetValue("SupplierRebate", value); } }
		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }

		public void SetTax(TaxDR taxDR)
		{
			Tax = taxDR.Oid;
			// Only the first of the tax's three rates is kept; it is 0 when the tax row has no
			// TaxRate1 column. SetValue adds the TaxRate column to the lines table if it is
			// missing.
			SetValue("TaxRate", taxDR.Row.Table.Columns.Contains("TaxRate1") ? HelperObject.ObjectToDecimal(taxDR.Row["TaxRate1"]) : 0m);
		}

		/// <summary>Takes the stock's code and description for the line; national stock adds its description to the notes when there is no stock.</summary>
		public void SetStock(DataSet stockDS, ReceivableAccountDR receivableAccountDR, NationalStockDR nationalStockDR, bool setPrice)
		{
			// With no stock set, or no Stock row, the line is left unchanged.
			if (stockDS != null && stockDS.Tables["Stock"].Rows.Count > 0)
			{
				DataRow stock = stockDS.Tables["Stock"].Rows[0];
				Stock = HelperObject.ObjectToInt(stock["Oid"]);
				SetValue("StockCode", HelperObject.ObjectToString(stock["Code"]));
				// Trim drops the joining space when either part is empty, so description "Bolt"
				// with no notes gives "Bolt".
				SetValue("StockCodeDescriptionAndClientNotes", (HelperObject.ObjectToString(stock["Description"]) + " " + ClientNotes).Trim());
				// Setting Price raises ColumnChanged, which reruns SetMargin once
				// KeepAmountsInStep has hooked the table.
				if (setPrice && stock.Table.Columns.Contains("SellingPrice"))
					Price = HelperObject.ObjectToDecimal(stock["SellingPrice"]);
			}
		}

		/// <summary>Works out the discounted price, the amounts with and without tax, and the margin on the cost.</summary>
		public void SetMargin()
		{
			// Stores the freshly worked value in the column. DiscountedPrice is not among the
			// watched columns, so this write does not trigger SetMargin again.
			DiscountedPrice = DiscountedPrice;
			decimal amount = Math.Round(DiscountedPrice * Quantity, 2);
			SetValue("ExcludingTaxAmount", amount);
			// Math.Round rounds midpoints to even by default. For example, an amount of 25.50 at a
			// rate of 15 gives 29.325, which becomes 29.32.
			SetValue("IncludingTaxAmount", Math.Round(amount * (100m + GetDecimal("TaxRate")) / 100m, 2));
			Margin = HelperMath.Margin(DiscountedPrice, CostPriceMarginReport);
		}

		/// <summary>A change to a line's price, discount, quantity or cost works out its discounted price, amounts and margin again, so the grid shows them at once.</summary>
		public static void KeepAmountsInStep(DataTable lines)
		{
			// Each call adds another handler that cannot be removed, so hooking one table twice
			// runs SetMargin twice for each edit.
			lines.ColumnChanged += delegate(object sender, DataColumnChangeEventArgs e)
			{
				if (Array.IndexOf(new string[] { "Price", "DiscountPercent", "Quantity", "CostPriceMarginReport" }, e.Column.ColumnName) >= 0)
					new SalesQuoteLineDR(e.Row).SetMargin();
			};
		}

		/// <summary>The margin of all the lines together: (sales - costs) / sales.</summary>
		public static decimal GetMarginFromLinesTable(DataTable lines)
		{
			decimal sales = 0, costs = 0;
			foreach (DataRow row in lines.Rows)
			{
				// Deleted rows are skipped because reading their current values throws.
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesQuoteLineDR line = new SalesQuoteLineDR(row);
				// The total uses unrounded products of the worked-out discounted price, so it can
				// differ by cents from the sum of the stored ExcludingTaxAmount values.
				sales += line.DiscountedPrice * line.Quantity;
				costs += line.CostPriceMarginReport * line.Quantity;
			}
			return HelperMath.Margin(sales, costs);
		}
	}
}

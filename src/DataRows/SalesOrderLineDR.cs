/*
 * Wraps one sales order line and works out its money values on the fly: DiscountedPrice, the
 * amounts excluding and including tax and the three tax amounts are computed from Price,
 * DiscountPercent, Quantity and Tax rather than read from their columns. SetAmounts writes those
 * computed values back into the row, and SetMargin calls it before storing the line margin.
 * SetStock, SetTax and SetStockColumns fill the line's stock and tax columns, the last by querying
 * the Stock table, while each tax amount queries the Tax table on every read. The stock display
 * columns exist only once AddNonDBColumnsToTable has added them.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the SalesOrderLine table.
	/// </summary>
	public partial class SalesOrderLineDR : VeldazoDR
	{
		public const string TableName = "SalesOrderLine";

		public SalesOrderLineDR(DataRow row) : base(row) { }
		public SalesOrderLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesOrderLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public decimal CostPriceMarginReport { get { return GetDecimal("CostPriceMarginReport"); } set { SetValue("CostPriceMarginReport", value); } }
		public decimal DeliveredToday { get { return GetDecimal("DeliveredToday"); } set { SetValue("DeliveredToday", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public decimal NotYetSuppliedQuantity { get { return GetDecimal("NotYetSuppliedQuantity"); } set { SetValue("NotYetSuppliedQuantity", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public string PricingReference { get { return GetString("PricingReference"); } set { SetValue("PricingReference", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public decimal ReferencePrice { get { return GetDecimal("ReferencePrice"); } set { SetValue("ReferencePrice", value); } }
		public int SalesOrder { get { return GetInt("SalesOrder"); } set { SetValue("SalesOrder", value); } }
		public string SalesQuoteSupplierContractRef { get { return GetString("SalesQuoteSupplierContractRef"); } set { SetValue("SalesQuoteSupplierContractRef", value); } }
		public int SalesQuoteSupplierPayableAccount { get { return GetInt("SalesQuoteSupplierPayableAccount"); } set { SetValue("SalesQuoteSupplierPayableAccount", value); } }
		public bool SomeInvoiced { get { return GetBool("SomeInvoiced"); } set { SetValue("SomeInvoiced", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public decimal SuppliedQuantity { get { return GetDecimal("SuppliedQuantity"); } set { SetValue("SuppliedQuantity", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return GetDecimal("SupplierOverrideDiscountPercent"); } set { SetValue("SupplierOverrideDiscountPercent", value); } }
		public decimal SupplierOverridePrice { get { return GetDecimal("SupplierOverridePrice"); } set { SetValue("SupplierOverridePrice", value); } }
		public decimal SupplierRebate { get { return GetDecimal("SupplierRebate"); } set { SetValue("SupplierRebate", value); } }

		public void SetStock(DataSet stockDS, int receivableAccountOid, NationalStockDR nationalStockDR, bool setPrice)
		{
			// Only the first row of the given Stock table is used; an empty table throws here.
			DataRow stock = stockDS.Tables["Stock"].Rows[0];
			SetValue("Stock", HelperObject.ObjectToInt(stock["Oid"]));
			SetValue("Description", HelperObject.ObjectToString(stock["Description"]));
			// Stock must be stored first, since SetStockColumns looks the stock up by this line's
			// Stock value.
			SetStockColumns();
			// The selling price is copied only when asked and when the stock table carries a
			// SellingPrice column; otherwise the line keeps its price.
			if (setPrice && stock.Table.Columns.Contains("SellingPrice"))
				Price = HelperObject.ObjectToDecimal(stock["SellingPrice"]);
		}

		public void SetTax(TaxDR taxDR)
		{
			SetValue("Tax", taxDR.Oid);
			// A tax row without a TaxRate1 column stores a rate of 0.
			SetValue("TaxRate", taxDR.Row.Table.Columns.Contains("TaxRate1") ? HelperObject.ObjectToDecimal(taxDR.Row["TaxRate1"]) : 0m);
		}

		public void SetMargin()
		{
			SetAmounts();
			// SetAmounts runs first so the stored discounted price and amounts match the values
			// the margin is worked from.
			SetValue("Margin", HelperMath.Margin(DiscountedPrice, CostPriceMarginReport));
		}

		/// <summary>
		/// Holds the margin last stored by SetMargin; reading it doesn't recompute anything.
		/// </summary>
		public decimal Margin { get { return GetDecimal("Margin"); } set { SetValue("Margin", value); } }
		public string OverrideClientOrderNo { get { return GetString("OverrideClientOrderNo"); } set { SetValue("OverrideClientOrderNo", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public string StockCodeDescriptionAndClientNotes { get { return GetString("StockCodeDescriptionAndClientNotes"); } set { SetValue("StockCodeDescriptionAndClientNotes", value); } }
		public bool StockIsKit { get { return GetBool("StockIsKit"); } set { SetValue("StockIsKit", value); } }
		public bool StockIsMiscStock { get { return GetBool("StockIsMiscStock"); } set { SetValue("StockIsMiscStock", value); } }
		public bool StockIsNonDiminishing { get { return GetBool("StockIsNonDiminishing"); } set { SetValue("StockIsNonDiminishing", value); } }
		public enumStockPolicy StockPolicy { get { return (enumStockPolicy)GetInt("StockPolicy"); } set { SetValue("StockPolicy", value); } }
		public enumStockPurchaseControl StockPurchaseControl { get { return (enumStockPurchaseControl)GetInt("StockPurchaseControl"); } set { SetValue("StockPurchaseControl", value); } }
		public enumStockControl StockStockControl { get { return (enumStockControl)GetInt("StockStockControl"); } set { SetValue("StockStockControl", value); } }
		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }

		public string StockCode { get { return GetString("StockCode"); } set { SetValue("StockCode", value); } }
		/// <summary>Delivered today (negative when returned) and not yet on a packing slip.</summary>
		public decimal NotYetPackedToday { get { return DeliveredToday - GetDecimal("PackedToday"); } }
		public bool StockIsFreightItem { get { return GetBool("StockIsFreightItem"); } set { SetValue("StockIsFreightItem", value); } }

		/// <summary>Adds the line's display and stock columns that the database table lacks.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnsToTable(table, DBColumnDefinitions);
			AddColumnToTable(table, "StockCode", typeof(string));
			AddColumnToTable(table, "StockCodeDescriptionAndClientNotes", typeof(string));
			AddColumnToTable(table, "StockIsKit", typeof(bool));
			AddColumnToTable(table, "StockIsMiscStock", typeof(bool));
			AddColumnToTable(table, "StockIsNonDiminishing", typeof(bool));
			AddColumnToTable(table, "StockIsFreightItem", typeof(bool));
			AddColumnToTable(table, "StockPolicy", typeof(int));
			AddColumnToTable(table, "StockPurchaseControl", typeof(int));
			AddColumnToTable(table, "StockStockControl", typeof(int));
			AddColumnToTable(table, "DeliveredToday", typeof(decimal));
			AddColumnToTable(table, "PackedToday", typeof(decimal));
			AddColumnToTable(table, "CostAmount", typeof(decimal));
			// Live rows whose DeliveredToday is null get 0, so the delivery arithmetic in the
			// order's status work starts from a stored number.
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && row["DeliveredToday"] is DBNull)
				{
					row["DeliveredToday"] = 0M;
					if (row.RowState == DataRowState.Unchanged)
						row.AcceptChanges();
				}
		}

		/// <summary>Copies the line's stock details (code, description, kinds) from the Stock table.</summary>
		public void SetStockColumns()
		{
			// The query runs on every call, keyed by the line's Stock value; with no matching
			// stock row every stock column is left as it was.
			DataTable stock = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", Stock);
			if (stock.Rows.Count == 0)
				return;
			StockDR stockDR = new StockDR(stock.Rows[0]);
			StockCode = HelperObject.ObjectToString(stockDR.Row["Code"]);
			// Code, description and client notes are joined with spaces and trimmed: code "A1",
			// description "Bolt" and empty notes give "A1 Bolt", while an empty description leaves
			// a double space inside.
			StockCodeDescriptionAndClientNotes = (StockCode + " " + HelperObject.ObjectToString(stockDR.Row["Description"]) + " " + ClientNotes).Trim();
			StockIsKit = stockDR.IsKit;
			StockIsMiscStock = stockDR.IsMiscStock;
			StockIsFreightItem = stockDR.IsFreightItem;
			StockIsNonDiminishing = HelperObject.ObjectToBool(stockDR.Row["IsNonDiminishing"]);
			StockPolicy = (enumStockPolicy)HelperObject.ObjectToInt(stockDR.Row["StockPolicy"]);
			StockPurchaseControl = (enumStockPurchaseControl)HelperObject.ObjectToInt(stockDR.Row["StockPurchaseControl"]);
			StockStockControl = stockDR.StockControl;
		}

		/// <summary>The price less the discount, from the line's current price and discount.</summary>
		public decimal DiscountedPrice { get { return decimal.Round(Price * (100 - DiscountPercent) / 100, 4); } set { SetValue("DiscountedPrice", value); } }
		/// <summary>
		/// Example: price 12.50 with a 10 percent discount gives a discounted price of 11.2500, and
		/// quantity 3 gives 33.75 here.
		/// </summary>
		public decimal ExcludingTaxAmount { get { return decimal.Round(DiscountedPrice * Quantity, 2); } set { SetValue("ExcludingTaxAmount", value); } }
		public decimal TaxAmount1 { get { return GetTaxAmount(1); } set { SetValue("TaxAmount1", value); } }
		public decimal TaxAmount2 { get { return GetTaxAmount(2); } set { SetValue("TaxAmount2", value); } }
		public decimal TaxAmount3 { get { return GetTaxAmount(3); } set { SetValue("TaxAmount3", value); } }
		/// <summary>
		/// Each tax amount runs its own Tax query, so one read of IncludingTaxAmount queries the
		/// Tax table three times.
		/// </summary>
		public decimal IncludingTaxAmount { get { return ExcludingTaxAmount + TaxAmount1 + TaxAmount2 + TaxAmount3; } set { SetValue("IncludingTaxAmount", value); } }

		/// <summary>The line's tax at that rate (1 to 3) of its tax, on its current amount excluding tax.</summary>
		private decimal GetTaxAmount(int rate)
		{
			// A line with Tax 0 has no tax amounts and runs no query.
			if (Tax == 0)
				return 0;
			// Slot 0 stays 0, so rate numbers 1 to 3 index slots 1 to 3 directly.
			decimal[] amounts = new decimal[4];
			DataTable tax = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", Tax);
			// Unless exactly one tax row matches, every tax amount stays 0.
			if (tax.Rows.Count == 1)
				new TaxDR(tax.Rows[0]).CalculateTax(ExcludingTaxAmount, ref amounts[1], ref amounts[2], ref amounts[3]);
			return amounts[rate];
		}

		/// <summary>Writes the discounted price, the amounts and the cost amount into the line's columns.</summary>
		public void SetAmounts()
		{
			// The getters compute from Price, DiscountPercent, Quantity and Tax, so each
			// self-assignment copies a fresh computed value into its column; the stored columns
			// are not read back by these getters.
			DiscountedPrice = DiscountedPrice;
			ExcludingTaxAmount = ExcludingTaxAmount;
			TaxAmount1 = TaxAmount1;
			TaxAmount2 = TaxAmount2;
			TaxAmount3 = TaxAmount3;
			IncludingTaxAmount = IncludingTaxAmount;
			// CostAmount has no property of its own: it is the per-unit margin cost times quantity
			// rounded to 2 places, for example 7.333 × 3 = 21.999, stored as 22.00.
			SetValue("CostAmount", decimal.Round(CostPriceMarginReport * Quantity, 2));
		}

		public int OverrideSalesGeneralLedgerAccount { get { return GetInt("OverrideSalesGeneralLedgerAccount"); } set { SetValue("OverrideSalesGeneralLedgerAccount", value); } }
	}
}

/*
 * Wraps one purchase order line row and keeps its money and outstanding quantity columns in step
 * with its inputs. Setting DiscountPercent, Price, Quantity or SuppliedQuantity, or calling
 * SetTax, stores the value and runs SetAmounts. SetAmounts reads the row back and writes
 * DiscountedPrice, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount and NotYetSuppliedQuantity.
 * SetStock copies the first stock row of a data set into the line's stock columns.
 * ConstructDataTable builds a table carrying the stock code, control, full description and
 * combined text columns the line writes.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrderLine table.
	/// </summary>
	public partial class PurchaseOrderLineDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrderLine";

		public PurchaseOrderLineDR(DataRow row) : base(row) { }
		public PurchaseOrderLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// These three setters store first and then recompute, because SetAmounts reads Price,
		/// DiscountPercent and Quantity back from the row.
		/// </summary>
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); SetAmounts(); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); SetAmounts(); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); SetAmounts(); } }
		/// <summary>
		/// The receivable price, discount and margin are plain columns; SetAmounts does not read
		/// them.
		/// </summary>
		public decimal ReceivableDiscountPercent { get { return GetDecimal("ReceivableDiscountPercent"); } set { SetValue("ReceivableDiscountPercent", value); } }
		public decimal ReceivableMargin { get { return GetDecimal("ReceivableMargin"); } set { SetValue("ReceivableMargin", value); } }
		public decimal ReceivablePrice { get { return GetDecimal("ReceivablePrice"); } set { SetValue("ReceivablePrice", value); } }
		public int SalesQuoteLine { get { return GetInt("SalesQuoteLine"); } set { SetValue("SalesQuoteLine", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return GetString("SupplierNotes"); } set { SetValue("SupplierNotes", value); } }

		public void SetStock(DataSet stockDS, int payableAccountOid)
		{
			// Takes row 0 of the Stock table, so the data set must hold at least one stock row or
			// the row indexer throws.
			DataRow stock = stockDS.Tables["Stock"].Rows[0];
			SetValue("Stock", HelperObject.ObjectToInt(stock["Oid"]));
			SetValue("Description", HelperObject.ObjectToString(stock["Description"]));
			SetValue("StockCode", HelperObject.ObjectToString(stock["Code"]));
			// The stock's control value is copied so StockStockControl can be read from the line
			// without the stock row.
			SetValue("StockStockControl", HelperObject.ObjectToInt(stock["StockControl"]));
			SetValue("StockFullDescription", HelperObject.ObjectToString(stock["FullDescription"]));
			// Code, description and supplier notes are joined with spaces and trimmed, so "A1",
			// "Bolt" and empty notes give "A1 Bolt" with no trailing space.
			SetValue("StockCodeDescriptionAndSupplierNotes", (stock["Code"] + " " + stock["Description"] + " " + SupplierNotes).Trim());
		}

		/// <summary>No tax (null) for a line without a supplier yet.</summary>
		public void SetTax(TaxDR taxDR)
		{
			// A null tax writes oid 0 and percent 0, so SetAmounts then works the line out with no
			// tax.
			SetValue("Tax", taxDR == null ? 0 : taxDR.Oid);
			SetValue("TaxPercent", taxDR == null ? 0 : taxDR.CombinedTaxPercent);
			SetAmounts();
		}

		public decimal DiscountedPrice { get { return GetDecimal("DiscountedPrice"); } set { SetValue("DiscountedPrice", value); } }
		public DateTime ExpectedDeliveryDate { get { return GetDateTime("ExpectedDeliveryDate"); } set { SetValue("ExpectedDeliveryDate", value); } }
		public int PurchaseOrder { get { return GetInt("PurchaseOrder"); } set { SetValue("PurchaseOrder", value); } }
		public decimal Rebate { get { return GetDecimal("Rebate"); } set { SetValue("Rebate", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public enumStockControl StockStockControl { get { return (enumStockControl)GetInt("StockStockControl"); } set { SetValue("StockStockControl", value); } }

		/// <summary>An empty PurchaseOrderLine table with the database's columns and the stock's code, control and description.</summary>
		public static DataTable ConstructDataTable()
		{
			// Clone copies the database column layout with no rows, and the four stock columns
			// SetStock writes are then added to it.
			DataTable table = DBColumnDefinitions.Clone();
			AddColumnToTable(table, "StockCode", typeof(string));
			AddColumnToTable(table, "StockStockControl", typeof(int));
			AddColumnToTable(table, "StockCodeDescriptionAndSupplierNotes", typeof(string));
			AddColumnToTable(table, "StockFullDescription", typeof(string));
			return table;
		}

		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }
		public decimal IncludingTaxAmount { get { return GetDecimal("IncludingTaxAmount"); } }
		public int OverridePurchasesGeneralLedgerAccount { get { return GetInt("OverridePurchasesGeneralLedgerAccount"); } }
		/// <summary>Quantities received or returned on the delivery note being made; not stored.</summary>
		public decimal ReceivedToday { get { return GetDecimal("ReceivedToday"); } set { SetValue("ReceivedToday", value); } }
		/// <summary>
		/// Plain stored value with no recompute, like ReceivedToday.
		/// </summary>
		public decimal ReturnedToday { get { return GetDecimal("ReturnedToday"); } set { SetValue("ReturnedToday", value); } }
		/// <summary>
		/// SuppliedQuantity recomputes because NotYetSuppliedQuantity depends on it.
		/// </summary>
		public decimal SuppliedQuantity { get { return GetDecimal("SuppliedQuantity"); } set { SetValue("SuppliedQuantity", value); SetAmounts(); } }
		public string SupplierPackSize { get { return GetString("SupplierPackSize"); } set { SetValue("SupplierPackSize", value); } }
		/// <summary>
		/// Read-only here; only SetTax writes the Tax column.
		/// </summary>
		public int Tax { get { return GetInt("Tax"); } }

		/// <summary>
		/// Works out the discounted price, the amounts and the quantity not yet supplied from the
		/// quantity, price, discount and tax percent.
		/// </summary>
		public void SetAmounts()
		{
			// Quantity is read once and used for both the line amount and the outstanding
			// quantity.
			decimal quantity = GetDecimal("Quantity");
			// These two columns are written back with the values GetDecimal returned for them;
			// SetValue is used, not the property setters, which would call this method again
			// without end.
			SetValue("DiscountPercent", GetDecimal("DiscountPercent"));
			SetValue("SuppliedQuantity", GetDecimal("SuppliedQuantity"));
			// Discount is applied to the unit price first, and the line amount is then worked from
			// that discounted price.
			decimal discountedPrice = HelperMath.GetDiscountedPrice(GetDecimal("Price"), GetDecimal("DiscountPercent"));
			decimal tax;
			decimal excluding = HelperMath.GetLineAmount(quantity, discountedPrice, GetDecimal("TaxPercent"), out tax);
			SetValue("DiscountedPrice", discountedPrice);
			SetValue("ExcludingTaxAmount", excluding);
			SetValue("TaxAmount", tax);
			SetValue("IncludingTaxAmount", excluding + tax);
			// Outstanding quantity is quantity minus supplied with no clamp, so quantity 10 and
			// supplied 4 give 6, and supplied 12 gives -2.
			SetValue("NotYetSuppliedQuantity", quantity - GetDecimal("SuppliedQuantity"));
		}
	}
}

/*
 * Typed access to one StockBranch row: a read-only OnHand, the Stock link, and settable sales and
 * order quantity columns. Also builds a blank one-row DataSet through the base.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the StockBranch table.
	/// </summary>
	public partial class StockBranchDR : VeldazoDR
	{
		public const string TableName = "StockBranch";

		public StockBranchDR(DataRow row) : base(row) { }
		public StockBranchDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockBranchDR(DataTable table) : base(table) { }

		/// <summary>
		/// The new row starts with Oid -1, with changes accepted, and with its int and decimal
		/// columns, these quantities included, at zero.
		/// </summary>
		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// No setter, so code using this class can only read OnHand; its value comes from whatever
		/// loaded the row.
		/// </summary>
		public decimal OnHand { get { return GetDecimal("OnHand"); } }

		public decimal Last3MonthSales { get { return GetDecimal("Last3MonthSales"); } set { SetValue("Last3MonthSales", value); } }
		public decimal OnOrderQuantity { get { return GetDecimal("OnOrderQuantity"); } set { SetValue("OnOrderQuantity", value); } }
		public decimal PendingOrderQuantity { get { return GetDecimal("PendingOrderQuantity"); } set { SetValue("PendingOrderQuantity", value); } }
		public decimal ShouldOrderQuantity { get { return GetDecimal("ShouldOrderQuantity"); } set { SetValue("ShouldOrderQuantity", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
	}
}

/*
 * Typed access to one StockBarcode row, with its Code and Quantity columns, plus a blank one-row
 * StockBarcode DataSet built by the base.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockBarcode table.
	/// </summary>
	public partial class StockBarcodeDR : VeldazoDR
	{
		public const string TableName = "StockBarcode";

		public StockBarcodeDR(DataRow row) : base(row) { }
		/// <summary>
		/// Takes row 0 of the StockBarcode table, or of the DataSet's first table when none has
		/// that name; a table with no rows makes Rows[0] throw.
		/// </summary>
		public StockBarcodeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockBarcodeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
	}
}

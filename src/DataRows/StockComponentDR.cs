/*
 * Typed access to one StockComponent row: the Component it links to by int key and its Quantity,
 * plus a blank one-row DataSet from the base.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the StockComponent table.
	/// </summary>
	public partial class StockComponentDR : VeldazoDR
	{
		public const string TableName = "StockComponent";

		public StockComponentDR(DataRow row) : base(row) { }
		public StockComponentDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockComponentDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Stored as an int key; a fresh row from ConstructDataSet carries zero here until it is
		/// set.
		/// </summary>
		public int Component { get { return GetInt("Component"); } set { SetValue("Component", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
	}
}

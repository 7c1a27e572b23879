/*
 * Typed access to one StockGroup row, with its Code and Description, plus a blank one-row DataSet
 * from the base.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockGroup table.
	/// </summary>
	public partial class StockGroupDR : VeldazoDR
	{
		public const string TableName = "StockGroup";

		public StockGroupDR(DataRow row) : base(row) { }
		public StockGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		/// <summary>
		/// Returns the shared cached definitions itself, not a copy, so callers that add rows or
		/// columns should Clone it first, as ConstructDataSet does.
		/// </summary>
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}

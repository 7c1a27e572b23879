using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockManager table.
	/// </summary>
	public partial class StockManagerDR : VeldazoDR
	{
		public const string TableName = "StockManager";

		public StockManagerDR(DataRow row) : base(row) { }
		public StockManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

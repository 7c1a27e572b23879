using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockList table.
	/// </summary>
	public partial class StockListDR : VeldazoDR
	{
		public const string TableName = "StockList";

		public StockListDR(DataRow row) : base(row) { }
		public StockListDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockListDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

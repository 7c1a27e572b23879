using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Stock table.
	/// </summary>
	public partial class StockDR : VeldazoDR
	{
		public const string TableName = "Stock";

		public StockDR(DataRow row) : base(row) { }
		public StockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockListItem table.
	/// </summary>
	public partial class StockListItemDR : VeldazoDR
	{
		public const string TableName = "StockListItem";

		public StockListItemDR(DataRow row) : base(row) { }
		public StockListItemDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockListItemDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

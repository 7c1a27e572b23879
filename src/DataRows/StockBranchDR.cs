using System.Data;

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

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

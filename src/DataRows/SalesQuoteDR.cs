using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the SalesQuote table.
	/// </summary>
	public partial class SalesQuoteDR : VeldazoDR
	{
		public const string TableName = "SalesQuote";

		public SalesQuoteDR(DataRow row) : base(row) { }
		public SalesQuoteDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesQuoteDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { DataSet dataSet = ConstructDataSet(TableName); AddChildTables(dataSet); return dataSet; }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}

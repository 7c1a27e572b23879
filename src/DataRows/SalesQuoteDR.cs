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

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
